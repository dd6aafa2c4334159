/*
 * Builds one semicolon-separated row per AddData call, preceded by a header row of report names,
 * and appends the buffered text to the report file every 100 rows. The constructor creates or
 * empties the file, so each Reporter starts a fresh report. Calling WriteReport directly flushes
 * any rows still buffered.
 */
namespace Herbal
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.IO;

    public class Reporter
    {
        private const int writeperiod = 100;
        private string buffer;
        private int writeCounter;
        private bool names = true;
        public Reporter()
        {
            StreamWriter stream = new StreamWriter(Config.reportFilepath);
            stream.Close();
        }

        public bool Names
        {
            get { return this.names; }
            set { this.names = value; }
        }

        public void AddData(Hashtable reportData)
        {
            this.writeCounter++;
            if (this.names)
            {
                this.buffer += "Tick number;";
                foreach (string report in Control.universe.Reports)
                {
                    this.buffer += report + ";";
                }
                if (this.buffer != null)
                {
                    this.buffer = this.buffer.TrimEnd(';');
                    this.buffer += "\r\n";
                }
                this.names = false;
            }

            // Each value must be stored as a boxed float, or the cast fails. A row for two reports
            // looks like "5;0.3;12" followed by CRLF.
            this.buffer += (float)reportData["Tick number"] + ";";

            foreach (string report in Control.universe.Reports)
            {
                this.buffer += (float)reportData[report] + ";";
            }

            this.buffer = this.buffer.TrimEnd(';');

            this.buffer += "\r\n";

            if (this.writeCounter == writeperiod)
            {
                WriteReport();
            }
        }

        public void WriteReport()
        {
            this.writeCounter = 0;
            FileStream fs;
            try
            {
                // If the file cannot be opened, the buffer is kept and its rows go out with a
                // later write. The counter has already been reset, though.
                fs = new FileStream(Config.reportFilepath, FileMode.Append);
            }
            catch
            {
                System.Console.WriteLine("Failed to open file");
                return;
            }

            WriteToStream(fs, this.buffer);
            fs.Close();
            this.buffer = null;
        }

        private void WriteToStream(System.IO.Stream strm, string text)
        {
            if (text != null)
            {
                foreach (char c in text)
                {
                    // Each char is cast to a single byte, so characters above 255 keep only their
                    // low byte.
                    strm.WriteByte((byte)c);
                }
            }

            // Notify the stream that writing is done
            strm.Flush();
        }
    }
}
