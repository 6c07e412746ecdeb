/*
 * Supplies a fixed set of six report types, each with an id and a display name;
 * LocalReportFileService uses the ids as folder names under its report root. The list is built
 * once, on first request, and every call returns that same instance, whether sync or async.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;

namespace Reporting.Services
{
    public class ReportTypeService
    {
        public Task<List<ReportType>> GetAllAsync()
        {
            return Task.FromResult(GetAll());
        }

        public List<ReportType> GetAll()
        {
            return _all.Value;
        }

        private readonly Lazy<List<ReportType>> _all = new(() => new List<ReportType>
        {
            new() { Id = "documents", Name = "Documentos" },
            new() { Id = "productlabellist", Name = "Listagens Etiquetas de Produto" },
            new() { Id = "palletlabels", Name = "Etiquetas de Palete" },
            new() { Id = "packaginglabels", Name = "Etiquetas de Embalagens" },
            new() { Id = "productlabels", Name = "Etiquetas de Produto" },
            new() { Id = "stocklisting", Name = "Listagem de Stock" }
        });
    }
}
