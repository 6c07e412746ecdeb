global using Member = System.String;
global using Name = Shared.Common.Entities.ValueObjects.Name;
global using Address = Shared.Common.Entities.ValueObjects.Address;
global using G = Shared.Common.Constants.G;
global using Money = Shared.Common.Entities.ValueObjects.Money;
global using Quantity = Shared.Common.Entities.ValueObjects.Quantity;
global using AuthConfig = Shared.Common.Config.AuthConfig;
global using Mapper = Shared.Common.Extensions.MapperExtensions;
global using HashService = Shared.Common.Services.HashService;
global using ConfigService = Shared.Common.Services.ConfigService;
global using AuthConstants = Shared.Common.Constants.AuthConstants;
global using EmailService = Shared.Common.Services.EmailService;
global using S3StorageService = Shared.Common.Services.S3StorageService;
global using UserContextService = Shared.Common.Services.UserContextService;
global using ReferenceValidationService = Shared.Common.Services.ReferenceValidationService;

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
