/*
 * Reads Project.config-style XML with no inline schema into the typed ProjectConfigStruct, and
 * checks how its Project and Database rows expose elements that are present, empty or missing.
 */
using System.Data;
using System.IO;
using LormeMex.Public;
using Xunit;

namespace LormeMex.Tests.Public
{
    public class ProjectConfigStructTests
    {
        // Default.aspx lists the WebActive projects of App_Data/Project.config and ClientBase
        // connects through the project's DefaultDatabase; an empty ConnectionString means "use
        // EncryptConnectionString".
        [Fact]
        public void PlainProjectConfigReadsIntoTheTypedSet()
        {
            string xml = @"<ProjectConfigStruct>
  <Project><Name>teldarel_js</Name><DisplayLabel>清查</DisplayLabel><FolderName>teldarel_js</FolderName><DefaultDatabase>main</DefaultDatabase><WebActive>true</WebActive></Project>
  <Project><Name>old</Name><DisplayLabel>旧</DisplayLabel><DefaultDatabase>main</DefaultDatabase><WebActive>false</WebActive></Project>
  <Database><Name>main</Name><DbProvider>Stand.In</DbProvider><ConnectionString>Host=127.0.0.1</ConnectionString><BeforeConnectionSql></BeforeConnectionSql></Database>
  <Database><Name>enc</Name><DbProvider>Stand.In</DbProvider><EncryptConnectionString>AQID</EncryptConnectionString></Database>
</ProjectConfigStruct>";
            ProjectConfigStruct project = new ProjectConfigStruct();
            project.ReadXml(new StringReader(xml));

            // The row filter keeps only projects whose WebActive is true, which leaves one of the
            // two: teldarel_js.
            Assert.Single(new DataView(project.Project, "WebActive=true", "", DataViewRowState.CurrentRows));
            // FindByName looks a row up by its Name key, and the project's DefaultDatabase then
            // leads to its Database row.
            ProjectConfigStruct.ProjectRow row = project.Project.FindByName("teldarel_js");
            Assert.Equal("main", row.DefaultDatabase);
            // A project with no FolderName element has a null column. This is tested with
            // IsFolderNameNull rather than by reading the property.
            Assert.True(project.Project.FindByName("old").IsFolderNameNull());
            Assert.Equal("Host=127.0.0.1", project.Database.FindByName(row.DefaultDatabase).ConnectionString);
            // An element that is present but empty reads as an empty string, not as null.
            Assert.Equal(string.Empty, project.Database.FindByName("main").BeforeConnectionSql);
            // With no ConnectionString element at all, the typed property still gives an empty
            // string rather than failing on the null.
            Assert.Equal(string.Empty, project.Database.FindByName("enc").ConnectionString);
            Assert.Equal(new byte[] { 1, 2, 3 }, project.Database.FindByName("enc").EncryptConnectionString);
        }
    }
}
