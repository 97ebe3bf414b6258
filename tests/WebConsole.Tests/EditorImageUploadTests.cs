/*
 * Uploads files to the editor's image action as multipart forms and checks the answered address
 * and the stored bytes.
 */
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The rich-text editor's image picker (part 092): the posted image is stored and its address answered.</summary>
    [Collection("site")]
    public class EditorImageUploadTests
    {
        private readonly SiteFixture site;

        public EditorImageUploadTests(SiteFixture site)
        {
            this.site = site;
        }

        private string Post(HttpClient client, string fileName, byte[] bytes)
        {
            var form = new MultipartFormDataContent();
            // The form field's name must match the in parameter of the address below, and the
            // answer's body comes back as text.
            form.Add(new ByteArrayContent(bytes), "imgfile1", fileName);
            return client.PostAsync("cleditor/CleditorActions.aspx?action=imgupload&in=imgfile1&bn=imgbtn1", form).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void PickerStoresTheImageAndAnswersItsAddressButRefusesOtherFiles()
        {
            byte[] image = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 };
            using (var client = site.As(@"CONSOLE\admin"))
            {
                string address = Post(client, "diagram.png", image);
                Assert.Matches("^/custom/cleditor/[0-9a-f]{32}\\.png$", address);
                // The leading slash is trimmed so the address resolves against the client's base
                // address rather than the host root.
                Assert.Equal(image, client.GetByteArrayAsync(address.TrimStart('/')).Result);
                // A file named page.aspx gets an empty answer instead of an address.
                Assert.Equal("", Post(client, "page.aspx", new byte[] { 60, 37 }));
            }
        }
    }
}
