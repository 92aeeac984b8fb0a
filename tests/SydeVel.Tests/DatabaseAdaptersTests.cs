using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using Xunit;
using Mode = SydeVel.API.RepositoryQueryResultArgs.DeletedMode;

namespace SydeVel.Tests
{
    /// <summary>
    /// The OLE DB import (OLEDBImportAdapter) and Excel (MSExcelAdapter) adapters, each registered as the Studio registers a
    /// custom .NET adapter and run through ScanControl (its own AppDomain, IScannerBaseNet) with the
    /// settings their ScannerConn dialogs write.
    /// </summary>
    public class DatabaseAdaptersTests
    {
        readonly Repository repo;
        readonly string folder;
        readonly List<string> errors = new List<string>();

        public DatabaseAdaptersTests()
        {
            TestRepository.Create();
            repo = new Repository();
            folder = Path.Combine(Path.GetTempPath(), "SydeVelTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            repo.UpdateObjectType(new ObjectType("Product", "A product row"));
        }

        // The Scanners row CustomAdapterRegistration writes for a ".Net C# or VB" adapter.
        Scanner Register(string name, string typeName, string dll)
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(DatabaseAdaptersTests).Assembly.Location), dll);
            repo.DbManager.ExecuteNonQuery(System.Data.CommandType.Text, string.Format(
                "INSERT INTO Scanners (Serogate,ScannerType,ScannerDescription,ScannerVersion,EngineBuildVersion,ProgID,Checksum,ScannerClass,MachineName,WizardTab,Assembly,AssemblyPath) " +
                "VALUES({0},'{1}','{1}','1.0','1.0','ILGenericNetAdapterProxy.ILScanner','{2}','CUSTOM','{3}',1,'{4}','{5}')",
                repo.GetNextKey, name, Guid.NewGuid(), Environment.MachineName, typeName, path));
            return new SydeVel.MetadataRepository.AdaptersScanningRepository().GetAdapterByName(name);
        }

        // Runs the adapter on a new catalog as CatalogSettings and ScanningGUIHandler do; returns ScanControl's result.
        int Scan(Scanner scanner, Dictionary<string, string> settings)
        {
            repo.UpdateDataSource(new MetadataSource { Name = "Sales", Description = "Sales" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "Sales", Name = "Products", Description = "Products", IsStronglyDefinedTaxonomy = true });
            Catalog catalog = repo.GetMetadataCatalog("Sales", "Products");
            using (ScanControl control = new ScanControl(catalog, scanner))
            {
                control.cRaiseError += (message, number, source) => errors.Add(message);
                control.ObjectCount += count => { };
                control.ProgressMessage += message => { };
                control.ProgressPercent += percent => { };
                control.ResetProgress += max => { };
                ScannerArguments args = control.ScanArgs;
                foreach (KeyValuePair<string, string> setting in settings)
                {
                    args.CustomProperties[setting.Key] = setting.Value;
                }
                return control.ScanMetadata(ref args);
            }
        }

        List<MetadataObject> Imported()
        {
            long type = repo.GetObjectType("Product").ID;
            return repo.GetMetadataObjectsByType(type, "Sales", "Products", "Products", new RepositoryQueryResultArgs(Mode.ExcludeDeleted))
                .Cast<MetadataObject>().OrderBy(o => o.Name).ToList();
        }

        static string Mapping(string name, string description, string objectType, params string[] properties)
        {
            var maps = new List<string>
            {
                "{\"MapType\":0,\"Value\":\"" + name + "\"}",
                "{\"MapType\":1,\"Value\":\"" + description + "\"}",
                "{\"MapType\":2,\"Value\":\"Not Mapped\"}",
                "{\"MapType\":3,\"Value\":\"Not Mapped\"}",
            };
            if (objectType != null)
            {
                maps.Add("{\"MapType\":4,\"Value\":\"" + objectType + "\"}");
            }
            maps.AddRange(properties.Select(p => "{\"MapType\":5,\"Value\":\"" + p + "\"}"));
            return "[" + string.Join(",", maps) + "]";
        }

        // A source database behind the OLE DB stand-in: <folder>/Shop.db with a Products table.
        string MakeSourceTable()
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "Shop.db")))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE Products (Code TEXT, Title TEXT, Price TEXT);" +
                        "INSERT INTO Products VALUES ('P1', 'Chair', '40');" +
                        "INSERT INTO Products VALUES ('P2', 'Desk', '120');" +
                        "INSERT INTO Products VALUES ('P3', 'Lamp', '15');";
                    command.ExecuteNonQuery();
                }
            }
            // As ScannerConn stores it: every ';' written as ':::'.
            return ("Provider=SQLOLEDB;Data Source=" + folder + ";Initial Catalog=Shop").Replace(";", ":::");
        }

        Scanner OleDbAdapter()
        {
            return Register("OLE DB Import", "OLEDBImportAdapter.OLEDBImportProcessor", "OLEDBImportAdapter.dll");
        }

        [Fact]
        public void OleDbTableRowsAreImportedAsObjects()
        {
            int result = Scan(OleDbAdapter(), new Dictionary<string, string>
            {
                { "OleDbConnString", MakeSourceTable() },
                { "OleDbTable", "main.Products" },
                { "MappingConfig", Mapping("Code", "Title", "Product", "Price") },
            });

            Assert.Equal(1, result);
            Assert.Empty(errors);
            List<MetadataObject> objects = Imported();
            Assert.Equal(new[] { "P1", "P2", "P3" }, objects.Select(o => o.Name));
            Assert.Equal(new[] { "Chair", "Desk", "Lamp" }, objects.Select(o => o.Description));
            Property price = repo.GetProperties(objects[1].ID, new RepositoryQueryResultArgs(Mode.ExcludeDeleted)).Cast<Property>().Single(p => p.Name == "Price");
            Assert.Equal("120", price.Value);
        }

        [Fact]
        public void OleDbMappingOfAColumnTheTableLacksImportsNothing()
        {
            int result = Scan(OleDbAdapter(), new Dictionary<string, string>
            {
                { "OleDbConnString", MakeSourceTable() },
                { "OleDbTable", "main.Products" },
                { "MappingConfig", Mapping("Code", "Weight", "Product") },
            });

            Assert.Equal(0, result);
            Assert.Contains(errors, e => e.Contains("Weight"));
            Assert.Empty(Imported());
        }

        [Fact]
        public void OleDbSettingsOpenWhenTheSavedDatabaseIsGone()
        {
            ScannerArguments args = new ScannerArguments { DataSource = "Sales", Catalog = "Products" };
            args.CustomProperties["OleDbConnString"] = MakeSourceTable().Replace("Shop", "Gone");
            args.CustomProperties["OleDbTable"] = "main.Products";
            args.CustomProperties["MappingConfig"] = Mapping("Code", "Title", "Product");
            var shown = new List<string>();
            bool saved = true;

            // The user reads the error, then cancels the settings dialog to fix the connection.
            FormHelpers.WhileModal<System.Windows.Forms.Form>(f => { shown.Add(f.GetType().Name + ":" + FormHelpers.MessageText(f)); f.Close(); },
                () => saved = new OLEDBImportAdapter.OLEDBImportProcessor().SetUserParams(ref args));

            Assert.False(saved);
            Assert.Contains(shown, m => m.Contains("Gone"));
            Assert.Contains(shown, m => m.StartsWith("ScannerConn:"));
        }

        [Fact]
        public void OleDbSettingsOfARemovedObjectTypeReopenWithNoTypeChosen()
        {
            ScannerArguments args = new ScannerArguments { DataSource = "Sales", Catalog = "Products" };
            args.CustomProperties["OleDbConnString"] = MakeSourceTable();
            args.CustomProperties["OleDbTable"] = "main.Products";
            args.CustomProperties["MappingConfig"] = Mapping("Code", "Title", "Retired");
            int chosen = -1;

            FormHelpers.WhileModal<OLEDBImportAdapter.ScannerConn>(f => { chosen = FormHelpers.Field<System.Windows.Forms.ComboBox>(f, "cmboObjectType").SelectedIndex; f.Close(); },
                () => new OLEDBImportAdapter.OLEDBImportProcessor().SetUserParams(ref args));

            // Index 0 is "Select an object type"; the repository's types follow it.
            Assert.Equal(0, chosen);
        }

        // A workbook as a user saves it: sheet "Stock" (header row Code, Title, Price), and another sheet first.
        string MakeWorkbook(bool headerRow)
        {
            string file = Path.Combine(folder, "Stock.xlsx");
            IWorkbook book = new XSSFWorkbook();
            book.CreateSheet("Notes").CreateRow(0).CreateCell(0).SetCellValue("not imported");
            ISheet sheet = book.CreateSheet("Stock");
            string[][] rows =
            {
                new[] { "Code", "Title", "Price" },
                new[] { "S1", "Shelf", "75" },
                new[] { "S2", "Stool", "20" },
            };
            int r = 0;
            foreach (string[] values in rows.Skip(headerRow ? 0 : 1))
            {
                IRow row = sheet.CreateRow(r++);
                row.CreateCell(0).SetCellValue(values[0]);
                row.CreateCell(1).SetCellValue(values[1]);
                double price;
                if (double.TryParse(values[2], out price))
                {
                    row.CreateCell(2).SetCellValue(price);
                }
                else
                {
                    row.CreateCell(2).SetCellValue(values[2]);
                }
            }
            using (FileStream stream = File.Create(file))
            {
                book.Write(stream);
            }
            return file;
        }

        Scanner ExcelAdapter()
        {
            return Register("MS Excel", "MSExcelAdapter.ExcelProcessor", "MSExcelAdapter.dll");
        }

        [Fact]
        public void WorksheetRowsAreImportedAsObjects()
        {
            int result = Scan(ExcelAdapter(), new Dictionary<string, string>
            {
                { "ExcelFilePath", MakeWorkbook(true) },
                { "ExcelWorksheet", "Stock" },
                { "HasHeaderRow", "True" },
                { "MappingConfig", Mapping("Code", "Title", "Product", "Price") },
            });

            Assert.Equal(1, result);
            Assert.Empty(errors);
            List<MetadataObject> objects = Imported();
            Assert.Equal(new[] { "S1", "S2" }, objects.Select(o => o.Name));
            Assert.Equal(new[] { "Shelf", "Stool" }, objects.Select(o => o.Description));
            Property price = repo.GetProperties(objects[0].ID, new RepositoryQueryResultArgs(Mode.ExcludeDeleted)).Cast<Property>().Single(p => p.Name == "Price");
            Assert.Equal("75", price.Value);
        }

        [Fact]
        public void WorksheetWithoutHeaderRowIsMappedByColumnLetters()
        {
            int result = Scan(ExcelAdapter(), new Dictionary<string, string>
            {
                { "ExcelFilePath", MakeWorkbook(false) },
                { "ExcelWorksheet", "Stock" },
                { "HasHeaderRow", "False" },
                { "MappingConfig", Mapping("A", "B", "Product") },
            });

            Assert.Equal(1, result);
            Assert.Equal(new[] { "S1", "S2" }, Imported().Select(o => o.Name));
        }

        [Fact]
        public void WorksheetMappingWithoutObjectTypeImportsNothing()
        {
            Scan(ExcelAdapter(), new Dictionary<string, string>
            {
                { "ExcelFilePath", MakeWorkbook(true) },
                { "ExcelWorksheet", "Stock" },
                { "HasHeaderRow", "True" },
                { "MappingConfig", Mapping("Code", "Title", null) },
            });

            // GetMetaObjects finds no ObjectType entry (Enumerable.First on an empty sequence).
            Assert.Contains(errors, e => e.Contains("Sequence contains no elements"));
            Assert.Empty(Imported());
        }
    }
}
