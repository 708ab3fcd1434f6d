/*
 * xUnit tests that check settings and tool entries survive a save and reload through XML, that the
 * utility helpers format dates by numeric code, hash and narrow wide characters, and that XPath
 * lookup and creating a type by name return null when nothing matches. Each test builds its own
 * objects, and the file-based tests write to fresh temporary files, so the tests share no state.
 */
using System;
using System.IO;
using System.Xml;
using TORRORIX.Base.Config;
using TORRORIX.Base.Config.CustomizeTool;
using TORRORIX.Base.Utilities;
using Xunit;

namespace TORRORIX.Base.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ConfigurationsRoundTripThroughXml()
        {
            Configurations saved = new Configurations();
            saved.ShowToolbar = false;
            saved.CellRowHeaderVisible = true;
            saved.BackupPath = "/tmp/backup";
            saved.BackupCountLimit = 3;
            saved.AutoBackup = false;
            saved.FillMode = 2;
            saved.AllowMulitPage = false;
            saved.LocationHistory.Add("/p/one");
            // GetTempFileName creates an empty file, which SaveToXml then fills.
            string file = Path.GetTempFileName();
            saved.SaveToXml(file);

            Configurations loaded = new Configurations();
            loaded.LoadFromXml(file);
            Assert.False(loaded.ShowToolbar);
            // ShowStatusbar is never set on the saved object, so this checks that an untouched
            // setting also reloads as true.
            Assert.True(loaded.ShowStatusbar);
            Assert.True(loaded.CellRowHeaderVisible);
            Assert.Equal("/tmp/backup", loaded.BackupPath);
            Assert.Equal(3, loaded.BackupCountLimit);
            Assert.False(loaded.AutoBackup);
            Assert.Equal(2, loaded.FillMode);
            Assert.False(loaded.AllowMulitPage);
            Assert.Equal(new[] { "/p/one" }, loaded.LocationHistory);

            // Putting an XML comment first inside LocationHistory checks that the loader skips
            // non-element nodes. Running the load on a task with a five-second wait turns a hang
            // into a failed assert. The FillMode check then shows that settings outside the list
            // are still read.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<LocationHistory>", "<LocationHistory><!-- recent -->"));
            Configurations commented = new Configurations();
            Assert.True(System.Threading.Tasks.Task.Run(() => commented.LoadFromXml(file)).Wait(5000));
            Assert.Equal(new[] { "/p/one" }, commented.LocationHistory);
            Assert.Equal(2, commented.FillMode);
        }

        [Fact]
        public void CustomizeToolItemRoundTripsAndExpandsFolders()
        {
            CustomizeToolItem item = new CustomizeToolItem();
            item.Name = "记事本";
            item.Command = "%AppDir%/Tool.EXE";
            item.Arguments = "-a b";
            XmlDocument doc = new XmlDocument();
            CustomizeToolItem copy = new CustomizeToolItem(item.ToXmlElement(doc));
            Assert.Equal("记事本", copy.Name);
            Assert.Equal("%AppDir%/Tool.EXE", copy.Command);
            Assert.Equal("-a b", copy.Arguments);
            // ParserCommand is expected to swap %AppDir% for FilePath.ApplicationPath and
            // lower-case the rest, so "/Tool.EXE" becomes "/tool.exe".
            Assert.Equal(FilePath.ApplicationPath + "/tool.exe", copy.ParserCommand(copy.Command));
        }

        [Fact]
        public void UtilityFormatsDatesHashesAndNarrowsCharacters()
        {
            DateTime day = new DateTime(2023, 4, 5, 8, 9, 10);
            Assert.Equal("2023-04-05 08:09:10", Utility.FormatDateTimeString("2023-04-05 08:09:10"));
            Assert.Equal("2023-04-05", Utility.FormatDateTimeString(day, 2));
            Assert.Equal("23-4-5", Utility.FormatDateTimeString(day, 5));
            Assert.Equal("04-05-23", Utility.FormatDateTimeString(day, 7));
            Assert.Equal("二零二三年四月五日", Utility.FormatDateTimeString(day, 9));
            Assert.Equal("2023年4月", Utility.FormatDateTimeString(day, 13));
            Assert.Equal("星期三", Utility.FormatDateTimeString(day, 15));
            Assert.Equal("三", Utility.FormatDateTimeString(day, 16));
            // An unknown format code such as 99 is expected to give the same text as code 2.
            Assert.Equal("2023-04-05", Utility.FormatDateTimeString(day, 99));

            Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", Utility.MD5Encrypt("abc"));
            Assert.Equal("ABC123中文", Utility.SBC2DBC("ＡＢＣ１２３中文"));
            // The first two characters here come back unchanged, while the wide tilde becomes an
            // ASCII "~".
            Assert.Equal("ｱ￥~", Utility.SBC2DBC("ｱ￥～"));
        }

        [Fact]
        public void SerializationRoundTrips()
        {
            CustomizeToolItem item = new CustomizeToolItem();
            item.Name = "计算器";
            item.Command = "calc.exe";
            string xml = Serialization.SerializeToXmlString(item);
            // The serialized text must carry no namespace declarations or NUL characters.
            Assert.DoesNotContain("xmlns", xml);
            Assert.DoesNotContain("\0", xml);
            CustomizeToolItem copy;
            // The result comes back through the out parameter.
            Serialization.DeserializeFromXmlString(xml, out copy);
            Assert.Equal("计算器", copy.Name);
            Assert.Equal("calc.exe", copy.Command);
        }

        [Fact]
        public void XmlConfigReaderReadsFirstMatchOrNull()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<a><b>one</b><b>two</b></a>");
            Assert.Equal("one", XmlConfigReader.GetInnerText(file, "/a/b"));
            // Only the first of the two matching b elements is read, and an XPath that matches
            // nothing yields null rather than an exception.
            Assert.Null(XmlConfigReader.GetInnerText(file, "/a/c"));
        }

        [Fact]
        public void ReflectionCreatesByTypeName()
        {
            Assert.IsType<Configurations>(Reflection.CreateInstance("TORRORIX.Base.Config.Configurations,TORRORIX.Base"));
            // The string is "type name, assembly name", and an unknown type gives null instead of
            // throwing.
            Assert.Null(Reflection.CreateInstance("No.Such.Type,TORRORIX.Base"));
        }
    }
}
