/*
 * Round-trips CRM data through files in the temporary folder: a principal is written and read
 * back, and unreadable or unreachable files must raise the agent's own exceptions carrying the
 * file name. Each instance gets a new Guid file name with the principal extension, and Dispose
 * deletes it after each case.
 */
using System;
using System.Drawing;
using System.IO;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.Crm.Tests
{
    public class CrmImportExportAgentTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + CrmImportExportAgent.DefaultPrincipalXmlExtension);

        public void Dispose() => File.Delete(_file);

        [Fact]
        public void PrincipalOfAProjectIsExportedAndImportedBack()
        {
            var project = new Project { Name = "School" };
            var principal = project.ProjectData.Principal;
            principal.Name = "Municipality";
            principal.Remarks = "New wing";
            principal.PostalAddress.City = "Utrecht";
            principal.ContactPerson.Name = "J. de Vries";
            principal.ContactPerson.Email = (EmailAddress)"j@example.org";
            principal.Telephone = (PhoneNumber)"030-1234567";
            // A 3 x 2 bitmap is enough to show that the logo's size survives the round trip.
            principal.CompanyLogo = new Bitmap(3, 2);

            CrmImportExportAgent.WritePrincipal(_file, principal);
            // The principal read from disk replaces the project's one, so every check below runs
            // on the copy and not on the object that was written.
            project.ProjectData.Principal = CrmImportExportAgent.ReadPrincipal(_file);

            var read = project.ProjectData.Principal;
            Assert.NotSame(principal, read);
            Assert.Equal("Municipality", read.Name);
            Assert.Equal("New wing", read.Remarks);
            Assert.Equal("Utrecht", read.PostalAddress.City);
            Assert.Equal("J. de Vries", read.ContactPerson.Name);
            Assert.Equal("j@example.org", (string)read.ContactPerson.Email);
            Assert.Equal("030-1234567", (string)read.Telephone);
            Assert.Equal(new Size(3, 2), read.CompanyLogo.Size);
        }

        [Fact]
        public void AFileThatIsNoCrmFileGivesAFormatErrorNamingIt()
        {
            // Plain text under the principal extension is given to ReadConsultant, and the
            // exception must name the file both in FileName and in its message.
            File.WriteAllText(_file, "not a consultant");

            var exception = Assert.Throws<CrmFileFormatException>(() => CrmImportExportAgent.ReadConsultant(_file));

            Assert.Equal(_file, exception.FileName);
            Assert.Contains(_file, exception.Message);
        }

        [Fact]
        public void AFileThatCannotBeReachedGivesAnAccessError()
        {
            // The temporary folder is a directory, so writing a consultant to that path can't open
            // a file and must come out as CrmFileAccessException naming the path.
            var exception = Assert.Throws<CrmFileAccessException>(() => CrmImportExportAgent.WriteConsultant(Path.GetTempPath(), new Consultant()));

            Assert.Equal(Path.GetTempPath(), exception.FileName);
        }
    }
}
