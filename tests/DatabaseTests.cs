using Npgsql;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuataRen.Tests
{
    public class DatabaseTests
    {
        // The PostgreSQL role and database that .ci/run creates (README: "Database log").
        const string Server = "127.0.0.1\n5432\nquataren\nquataren\nquataren\n";

        static object Query(string sql, string value = null)
        {
            // Same role and database as Server, written as an Npgsql connection string.
            using (NpgsqlConnection connection = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Username=quataren;Password=quataren;Database=quataren"))
            {
                connection.Open();
                NpgsqlCommand command = new NpgsqlCommand(sql, connection);
                // Every query carries @p0, even one that does not use it; a missing value is sent
                // as an empty string rather than null.
                command.Parameters.AddWithValue("@p0", value ?? "");
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void StartWithDatabaseOnCreatesTablesAndLogsEvents()
        {
            // Dropped first so the pass below has to create all three tables itself.
            Query("DROP TABLE IF EXISTS valrorex_log, current_info, log_index");
            Helper.Reset("<DBsetting>\nOn\nTestPC\n\n" + Server + "</DBsetting>\n");
            using (Form_Main form = Helper.Start())
            {
                form.Timer_Monitor_Tick(null, null);
            }

            // log_index must get one row per line of LogIndex.ini; COUNT(*) comes back as a
            // bigint, hence the long.
            Assert.Equal((long)File.ReadAllLines("LogIndex.ini").Length, Query("SELECT COUNT(*) FROM log_index"));
            Assert.Equal("RS232_HDD_Remove", Query("SELECT event FROM log_index WHERE log_code = @p0", "210"));
            Assert.Equal(1L, Query("SELECT COUNT(*) FROM valrorex_log WHERE log_code = '49' AND serialnumber = 'System' AND locla_name = 'TestPC'"));
            Assert.Equal("38℃", Query("SELECT value FROM valrorex_log WHERE log_code = '43' AND serialnumber = @p0", "AS VALROREX 3500 RAID1-A35F0012345678"));
            Assert.Equal(0L, Query("SELECT COUNT(*) FROM valrorex_log WHERE log_code = '999'"));
        }

        [Fact]
        public void FailedConnectionTurnsTheSwitchOffForTheRun()
        {
            // Nothing listens on port 1, so the connection fails.
            Helper.Reset("<DBsetting>\nOn\nTestPC\n\n127.0.0.1\n1\nquataren\nquataren\nquataren\n</DBsetting>\n");
            Helper.WhenShown<Form>(message => message.Close());

            new Sub_WRconfig().ReadInI();

            // The switch goes off in memory only; the settings file still says On afterwards.
            Assert.Equal("Off", Global.list_DBsetting[0].Switch);
            Assert.Contains("DB connect failed\r\n", Global.CatchList);
            Assert.Contains("<DBsetting>\nOn\n", File.ReadAllText(Sub_WRconfig.INI_FILE));
        }
    
        [Fact]
        public void Rs232PassKeepsTheEnclosureStateInCurrentInfo()
        {
            Query("DROP TABLE IF EXISTS current_info");
            // The second remembered enclosure is on /dev/ttyUSB8, which the second stub below
            // serves.
            Helper.Reset("<DBsetting>\nOn\nTestPC\n\n" + Server + "</DBsetting>\n<LastRS232List>\nAS VALROREX 3500 RAID1-A35F0012345678\n" + Enclosure.Port +
                "\nAS VALROREX 5000 RAID1-A50F0087654321\n/dev/ttyUSB8\n</LastRS232List>\n");
            using (new Enclosure())
            using (new Enclosure("/dev/ttyUSB8"))
            using (Form_Main form = Helper.Start())
            {
                form.Timer_Monitor_Tick(null, null);
            }

            Assert.Equal("AS VALROREX 3500 RAID1,Normal,WDC WD5000AAKX-00ERMA0,OK - HDD present,ST500DM002-1BD142,OK - HDD present",
                Query("SELECT state FROM current_info WHERE serialnumber = @p0 AND locla_name = 'TestPC'", "AS VALROREX 3500 RAID1-A35F0012345678"));
            // The 5000 enclosure's row must have moved past its Initial state.
            Assert.Equal(1L, Query("SELECT COUNT(*) FROM current_info WHERE serialnumber = @p0 AND state <> 'Initial'", "AS VALROREX 5000 RAID1-A50F0087654321"));
            // The debug panel's state text: one value a line.
            Assert.StartsWith("AS VALROREX 3500 RAID1\r\nNormal\r\nWDC WD5000AAKX-00ERMA0\r\n", Sub_Database.GetCurrenTest());
        }
    }
}
