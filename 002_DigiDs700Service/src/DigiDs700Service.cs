/*
 * Runs as a Windows service that reads weights from a serial scale and writes the latest reading
 * to a text file in the record directory. OnStart loads the app settings, opens the port through
 * newScale, then starts a thread that runs pollPort until OnStop clears tekrar. For DIGI or unset
 * scales the loop keeps only a numeric second field of the buffered text. For CAS and TEM both the
 * loop and the DataReceived handler write raw text. Port events and errors are appended to a
 * separate error log.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Configuration.Install;
using System.Net.Sockets;
using System.IO;
using System.IO.Ports;

 

namespace DigiDs700Service
{
    public class DigiDs700Service : ServiceBase
    {
        private Thread myThread;
        private SerialPort serialPort1;
        /// <summary>
        /// Loop flag for pollPort: OnStart sets it true and OnStop sets it false, so the thread
        /// exits after its current sleep.
        /// </summary>
        private Boolean tekrar = true;
        /// <summary>
        /// Scale type from settings; "CAS" and "TEM" select raw output, while empty or "DIGI"
        /// selects the parsed field.
        /// </summary>
        private string scales = "";
        /// <summary>
        /// Prefix joined directly to file names, so a directory value needs its trailing separator.
        /// </summary>
        private string path = "";
        private string port = "";
        private int baudrate = 0;
        private int readingTime = 250;
        private string[] ports = SerialPort.GetPortNames();
        private System.ComponentModel.IContainer components = null;
        public DigiDs700Service()
        {
            InitializeComponent();
        }

        protected override void OnContinue()
        {
        }
        protected override void OnStart(string[] args)
        {
            path = System.Configuration.ConfigurationSettings.AppSettings["Record Directory"];
            // Always prefixed with "COM", so the setting holds only the port number.
            port = "COM" + System.Configuration.ConfigurationSettings.AppSettings["Port"];
            try
            {
                // A missing setting converts to 0, and an unparsable one leaves baudrate at 0,
                // which the SerialPort constructor in newScale then receives.
                baudrate = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["Baudrate"]);
            }
            catch
            {

            }
            try
            {
                // Keeps the 250 ms default when the setting is unreadable; it is the sleep between
                // polls in pollPort.
                readingTime = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["Reading Time"]);

            }
            catch
            {

            }
            try
            {
                scales = (System.Configuration.ConfigurationSettings.AppSettings["Scales"]);
            }
            catch
            {
                scales = "";
            }
            tekrar = true;
            // newScale opens the port; the polling loop in pollPort reads DIGI scales, and any scale
            // where DataReceived is not raised.
            newScale();
            initThread();
        }
        private void newScale()
        {
            try
            {
                // Port name and baud rate are taken from the fields set in OnStart, so this must
                // run after they are read.
                serialPort1 = new SerialPort(port, baudrate, Parity.None, 8, StopBits.One);
                serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort1_DataReceived);

                if (!serialPort1.IsOpen)
                {
                    if (port != "")
                    {

                        try
                        {
                            serialPort1.Open();
                            WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Port Açıldı.");
                        }
                        catch (Exception erro)
                        {
                            WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Hata:" + erro.Message);
                        }
                    }
                }
                else
                    WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Port Açık !!!!");
            }
            catch (Exception erro)
            {

                WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Hata:" + erro.Message);

            }
        }


        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            // Only CAS and TEM scales are read here; for other types the event is ignored and
            // pollPort does the reading.
            if (scales.Equals("CAS") || scales.Equals("TEM"))
            {

                // Blocks until a full line arrives; an exception here is logged inside the
                // handler.
                try
                {
                    string data = serialPort1.ReadLine();


                    WriteMessage(data);
                }
                catch (Exception erro)
                {
                    WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Hata:" + erro.Message);
                }
            }




        }

        protected override void OnStop()
        {
            // Skipped if the constructor in newScale failed and left serialPort1 null.
            if (serialPort1 != null && serialPort1.IsOpen)
                serialPort1.Close();
            tekrar = false;

        }



         
        /// <summary>
        /// Treats any text that Double.Parse accepts after trimming as numeric; only
        /// FormatException is caught, so other parse exceptions reach the caller.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            try
            {
                str = str.Trim();
                Double x = Double.Parse(str);
                return true;
            }
            catch (FormatException e)
            {
                return false;
            }
        }
        private void WriteMessage(string tmpMsg)
        {
            try
            {
                
                    // FileMode.Create truncates the file on each call, so it holds only the most
                    // recent reading; closing the writer also closes this stream.
                    FileStream fs = new FileStream(path + "DigiDs700.txt", FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    using (TextWriter tw = new StreamWriter(fs, Encoding.Default))
                    {
                        tw.WriteLine(tmpMsg);
                        tw.Close();
                    }

                
            }
            catch
            {
            }
        }

        private void WriteError(string tmpMsg)
        {

            try
            {
                // Append mode keeps every earlier entry, so the error log grows over the service's
                // lifetime.
                using (FileStream stream =
                         new FileStream(path + "DigiDs700Error.txt",
                                        FileMode.Append,
                                        FileAccess.Write))
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine(tmpMsg);
                    }
                }
            }
            catch
            {

            }
        }
        private void initThread()
        {
            // The thread is left in its default foreground state and stops only when pollPort
            // returns.
            myThread = new Thread(new ThreadStart(pollPort));
            myThread.Start();
        }
      
        private void pollPort()
        {
            // Nothing to poll when the constructor in newScale failed and left serialPort1 null.
            if (serialPort1 == null) return;
            do
            {
                if (!serialPort1.IsOpen)
                {
                    if (port != "")
                    {
                        try
                        {
                            // Name and baud rate are set again before reopening a port that was
                            // closed or failed to open.
                            serialPort1.PortName = port;
                            serialPort1.BaudRate = baudrate;
                            serialPort1.Open();
                            WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Bağlantı Açık");
                        }
                        catch (Exception erro)
                        {
                            WriteError(System.DateTime.Now.ToString().PadRight(10, ' ') + " Hata:" + erro.Message);
                        }
                    }

                }
                else
                {
                    try
                    {

                        // This timeout does not limit ReadExisting, which returns at once; it
                        // bounds ReadLine in the DataReceived handler, which throws after 3000 ms.
                        serialPort1.ReadTimeout = 3000;
                       string ss=  serialPort1.ReadExisting();

                       // True when scales is empty or "DIGI".
                       if (!(scales.Length > 0 && !scales.Equals("DIGI")))
                       {
                           string[] وزن = ss.Split('\r');
                           // Example: ss = "ST\r 12.5\r" splits into "ST", " 12.5" and "", so "
                           // 12.5" passes IsNumeric and is written untrimmed. Text with no '\r'
                           // has no element 1; the resulting exception is swallowed by the catch
                           // below.
                           string ssw = IsNumeric(وزن[1]) == true ? وزن[1] : "";
                           if (ssw.Length > 0)
                           {
                               
                               WriteMessage(ssw);

                           }
                       }
                       if (scales.Equals("CAS") || scales.Equals("TEM"))
                       {

                        
                               if (ss.Length > 0)
                               {

                                   WriteMessage(ss);

                               }
                       }
                    }
                    catch(Exception erro)
                    {

                        
                    }
                }

                // readingTime sets the poll interval and also bounds how long OnStop waits for the
                // loop to notice tekrar.
                Thread.Sleep(readingTime);
            } while (tekrar == true);
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent; the serial port is not
        /// part of it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Garnovex DigiDs700 Service";
        }

        
    }
}
