using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using QuavoDexService;
using SydeVel.API;
using SydeVel.Interface;
using SydeVel.Interface.PropertyEditorControls;
using SydeVel.MetaModel;
using Xunit;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>QuavoDexService self-hosted on 127.0.0.1 (in place of IIS), called through a client channel.</summary>
    public class QuavoDexServiceTests : IDisposable
    {
        readonly Repository repo;
        readonly ServiceHost host;
        readonly ChannelFactory<IQuavoDexContract> factory;
        readonly IQuavoDexContract client;

        public QuavoDexServiceTests()
        {
            TestRepository.Create();
            repo = new Repository();
            repo.UpdateDataSource(new MetadataSource { Name = "ERP", Description = "ERP systems" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "Ledgers", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });

            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Uri address = new Uri("http://127.0.0.1:" + port + "/QuavoDexWS/");
            host = new ServiceHost(typeof(QuavoDexService.QuavoDexService));
            host.AddServiceEndpoint(typeof(IQuavoDexContract), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, address);
            host.Open();
            factory = new ChannelFactory<IQuavoDexContract>(new BasicHttpBinding(), new EndpointAddress(address));
            client = factory.CreateChannel();
        }

        public void Dispose()
        {
            factory.Close();
            host.Close();
        }

        // A file object under the GL catalog with a ProgramId and one more property, as a caller sends it.
        static MetaDataObjectContract File(string name, string programId, string property)
        {
            return new MetaDataObjectContract
            {
                Name = name, MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = 3, Parent = "GL", ParentId = 1,
                Description = name + " file", Comments = "",
                Properties = new List<PropertyContract>
                {
                    new PropertyContract { Name = "ProgramId", Value = programId, Source = "payroll" },
                    new PropertyContract { Name = property, Value = name + " " + property, Source = "payroll" }
                }
            };
        }

        [Fact]
        public void UpdateObjectStoresNewObjectsAndMergesTheSameProgramIdIntoTheStoredOne()
        {
            MetaDataObjectContract ledger = client.UpdateObject(File("ledger.csv", "P-1", "Owner"));
            MetaDataObjectContract journal = client.UpdateObject(File("journal.csv", "P-2", "Owner"));
            MetaDataObjectContract merged = client.UpdateObject(File("ledger-v2.csv", "P-1", "Format"));

            Assert.True(ledger.ID > 0);
            Assert.NotEqual(ledger.ID, journal.ID);
            Assert.Equal(new object[] { ledger.ID, ledger.GUID, "ledger.csv" }, new object[] { merged.ID, merged.GUID, merged.Name });
            MetadataObject stored = repo.GetMetadataObject(ledger.GUID);
            Assert.Equal(new[] { "Format", "Owner", "ProgramId" }, stored.PropertyCollection.Cast<Property>().Select(p => p.Name).OrderBy(n => n));
            Assert.Equal("ledger-v2.csv Format", stored.PropertyCollection.PropertyValueByName("Format"));
            Assert.Null(repo.GetMetadataObjectLite(3, "ERP", "GL", "ledger-v2.csv", "GL", 1));
        }

        [Fact]
        public void GetOrganicObjectReturnsEachStoredObjectWithItsProperties()
        {
            string ledger = client.UpdateObject(File("ledger.csv", "P-1", "Owner")).GUID;
            string journal = client.UpdateObject(File("journal.csv", "P-2", "Owner")).GUID;

            foreach (var expected in new[] { new[] { ledger, "ledger.csv", "P-1" }, new[] { journal, "journal.csv", "P-2" } })
            {
                MetaDataObjectContract read = client.GetOrganicObject(expected[0]);
                Assert.Equal(new object[] { expected[1], "ERP", "GL", expected[1] + " file" }, new object[] { read.Name, read.MetadataSource, read.MetadataCatalog, read.Description });
                Assert.Equal(expected[2], read.Properties.Single(p => p.Name == "ProgramId").Value);
                Assert.Equal(expected[1] + " Owner", read.Properties.Single(p => p.Name == "Owner").Value);
            }
        }

        [Fact]
        public void GetOrganicObjectOfAMissingGuidAnswersAnEmptyObject()
        {
            MetaDataObjectContract read = client.GetOrganicObject(Guid.NewGuid().ToString());

            Assert.Equal(0, read.ID);
            Assert.Null(read.GUID);
            Assert.Null(read.Properties);
        }

        [Fact]
        public void GetNewGuidAnswersAFreshGuidEachCall()
        {
            string first = client.GetNewGuid();
            string second = client.GetNewGuid();

            Assert.True(Guid.TryParse(first, out _) && Guid.TryParse(second, out _));
            Assert.NotEqual(first, second);
        }
    }

    /// <summary>SydeVel.Interface's helpers on data made here: the date/time picker settings and the validation rules.</summary>
    public class SydeVelInterfaceTests
    {
        [Fact]
        public void DateTimePickerConfigWrittenByTheWizardIsReadBackByTheObjectTypeEditor()
        {
            TestRepository.Create();
            Repository repo = new Repository();
            // PropertyBuilderWizard: the settings go serialized into InputMask, saved with UpdateObjectTypeProperty.
            DateTimePickerConfig written = new DateTimePickerConfig { DateTimeType = DateTimeTypes.CUSTOM, CustomFormat = "yyyy-MM-dd HH:mm", ShowUpDown = true, ShowButtonDropDown = false, ShowButtonClear = true };
            CustomProperty property = new CustomProperty { ParentObjectType = 3, Name = "Archived", MetadataDescription = "Archived on", CustomPropertyType = CustomPropertyTypes.DateTimePicker, InputMask = SydeVel.IO.Serialization.Serialize(written) };
            Assert.True(repo.UpdateObjectTypeProperty(property) > 0);

            // ObjectTypeEditor: the type's custom properties are read and the InputMask deserialized.
            CustomProperty read = repo.GetCustomProperties(0, 3, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted)).Cast<CustomProperty>().Single(p => p.Name == "Archived");
            DateTimePickerConfig config = (DateTimePickerConfig)SydeVel.IO.Serialization.Deserialize(read.InputMask, typeof(DateTimePickerConfig));
            Assert.Equal(new object[] { DateTimeTypes.CUSTOM, "yyyy-MM-dd HH:mm", true, false, true }, new object[] { config.DateTimeType, config.CustomFormat, config.ShowUpDown, config.ShowButtonDropDown, config.ShowButtonClear });
        }

        [Fact]
        public void ExportToCsvWritesTheHeaderAndEachRowButTheNewRow()
        {
            string path = System.IO.Path.GetTempFileName();
            using (System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView())
            {
                grid.Columns.Add("Name", "Name");
                grid.Columns.Add("Type", "Type");
                grid.Columns.Add("Owner", "Owner");
                grid.Rows.Add("ledger.csv", "File", "payroll");
                grid.Rows.Add("journal.csv", "File", null);

                ImportExport.ExportToCSV(grid, path);
            }

            Assert.Equal(new[] { "NAME,TYPE,OWNER,", "ledger.csv,File,payroll,", "journal.csv,File,,", }, System.IO.File.ReadAllLines(path));
        }

        [Fact]
        public void ExportToExcelSavesTheTimestampHeaderAndRowsWhereTheUserChose()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            List<string> messages = new List<string>();
            // The user types the path into the save dialog and presses Save, then answers the message box.
            Action<Form> user = f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(MessageText(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    Func<string, object> control = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    ((ComboBox)control("fileNameComboBox")).Text = path;
                    ((Button)control("openSaveButton")).PerformClick();
                }
            };
            using (DataGridView grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add("Name", "Name");
                grid.Columns.Add("Owner", "Owner");
                grid.Rows.Add("ledger.csv", "payroll");
                grid.Rows.Add("journal.csv", "audit");
                WhileModal(user, () => ImportExport.ExportToExcel(grid));
            }

            Assert.Equal(new[] { "Exported successfully" }, messages);
            using (System.IO.FileStream file = System.IO.File.OpenRead(path))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
                Assert.True(DateTime.TryParse(sheet.GetRow(0).GetCell(0).StringCellValue, out _));
                Assert.Equal(new[] { "Name", "Owner", "ledger.csv", "payroll", "journal.csv", "audit" },
                    Enumerable.Range(1, 3).SelectMany(r => new[] { sheet.GetRow(r).GetCell(0).StringCellValue, sheet.GetRow(r).GetCell(1).StringCellValue }));
            }
        }

        [Fact]
        public void ValidationAcceptsAndRefusesByItsRules()
        {
            Assert.Equal(new[] { true, true, false }, new[] { "report.csv", "csv", "report." }.Select(Validation.ValidateExtention));
            Assert.Equal(new[] { true, false, false }, new[] { "Ledger2024", "Ledger 2024", "" }.Select(Validation.ValidateString));
            Assert.Equal(new[] { true, false }, new[] { "2024", "-1" }.Select(Validation.ValidateInt));
            Assert.Equal(new[] { true, true, false }, new[] { "12", "12.5", ".5" }.Select(Validation.ValidateNumeric));
        }
    }
}
