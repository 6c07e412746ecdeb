/*
 * Renders the root page at GET /, passing the running version to the view through ViewBag.Version.
 */
using Microsoft.AspNetCore.Mvc;
using Shared.Common.Common;
using Shared.Common.Interfaces;
using Velopack;

#pragma warning disable CS8321 // Local function is declared but never used
#pragma warning disable CA1822 // Mark members as static

namespace Server.Controllers;

[ApiController]
[Route("/")]
public class HomeController(IAppHelperService appHelperService) : Controller
{
    private readonly IAppHelperService _appHelperService = appHelperService;

    [HttpGet]
    public IActionResult Index()
    {
        ViewBag.Version = _appHelperService.RuntimeVersion;
        // With no name given, the view is resolved from the action name, Index.
        return View();
    }
}
