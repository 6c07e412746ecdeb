global using Member = System.String;

#region Standard
global using System;
global using System.IO;
global using System.Net;
global using System.Linq;
global using System.Text;
global using System.Text.Json;
global using System.Collections.Generic;
global using System.Security.Cryptography;
global using System.Net.Mail;
#endregion Standard

#region ThirdParty
#region Microsoft
global using Microsoft.Extensions.Logging;
#endregion Microsoft
#endregion ThirdParty
