/*
 * Checks report templates managed through the hub: a file is added, given its layout by an update,
 * listed by type with its size, downloaded, renamed and deleted. The second test checks that
 * adding another file under a used name leaves the first file's layout as it was.
 */
using Shared.Common.Entities;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class ReportFileTests(ServerFixture server)
{
    // a .frx template is uploaded, listed, downloaded, renamed and deleted
    [Fact]
    public async Task Report_template_upload_list_download_rename_delete()
    {
        var hub = server.Hub;
        byte[] layout = "<Report/>"u8.ToArray();

        var added = (await hub.ReportFile_AddAsync(new ReportFile { Name = "Guia Remessa", ReportTypeId = "documents" }))!;
        // The layout is set by an update after the add, not by the add itself.
        added.Content = layout;
        await hub.ReportFile_UpdateAsync(added);
        Assert.Contains(await hub.ReportFile_GetByTypeIdAsync("documents"), r => r.Id == added.Id && r.Size == layout.Length);
        Assert.Equal(layout, (await hub.ReportFile_FindByIdAsync(added.Id, includeContent: true))!.Content);

        var renamed = (await hub.ReportFile_RenameAsync(added.Id, "Guia Transporte"))!;
        Assert.Equal("Guia Transporte", renamed.Name);
        // After the rename the old id finds nothing, so deletion goes through the returned entity.
        Assert.Null(await hub.ReportFile_FindByIdAsync(added.Id));

        Assert.True(await hub.ReportFile_DeleteAsync(renamed));
        Assert.DoesNotContain(await hub.ReportFile_GetAllAsync(), r => r.Id == renamed.Id);
    }

    // adding a template under a name already in use keeps that template's layout
    [Fact]
    public async Task Adding_a_template_under_a_used_name_keeps_its_layout()
    {
        var hub = server.Hub;
        byte[] layout = "<Report/>"u8.ToArray();

        var added = (await hub.ReportFile_AddAsync(new ReportFile { Name = "Etiqueta Palete", ReportTypeId = "documents" }))!;
        added.Content = layout;
        await hub.ReportFile_UpdateAsync(added);

        // The second add reuses the name with no content; the first file's layout must be
        // unchanged.
        await hub.ReportFile_AddAsync(new ReportFile { Name = "Etiqueta Palete", ReportTypeId = "documents" });

        Assert.Equal(layout, (await hub.ReportFile_FindByIdAsync(added.Id, includeContent: true))!.Content);
    }
}
