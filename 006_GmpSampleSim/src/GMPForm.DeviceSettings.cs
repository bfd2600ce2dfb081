/*
 * Reads and writes device settings, drives front-station printing, and collects online-invoice and
 * tax-free data, all as event handlers on the main form. The settings handlers follow one pattern:
 * read the current value under a numeric tag with FP3_GetTlvData, show it or ask the user for a
 * new one, then write with FP3_SetTlvData, passing each result code to HandleErrorCode. The
 * tree-view handlers set CurrentInterface and ACTIVE_TRX_HANDLE from the selected node; every
 * device call in the other handlers passes CurrentInterface, and most also pass
 * GetTransactionHandle(CurrentInterface). The invoice and tax-free senders either queue a prepared
 * buffer with AddIntoCommandBatch when batch mode is checked, or start a transaction if none is
 * recorded and send the data directly before printing a ticket header.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GmpSampleSim
{
    public partial class GMPForm : Form
    {
        /// <summary>
        /// Toggles the one-byte flag under tag 14675561. It reads the byte, shows the state just
        /// read in the menu text, then writes the opposite value. Only 0 and 1 are toggled; any
        /// other byte value is shown as OFF and nothing is written.
        /// </summary>
        private void flightModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint errorCode = 0u;
            byte[] data = new byte[1];
            short dataLen = 0;
            // PerformClick runs the echo test handler synchronously, so it completes before the
            // flag is read.
            m_echoTestMenuItem.PerformClick();
            errorCode = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 14675561u, data, (short)data.Length, ref dataLen);
            HandleErrorCode(errorCode);
            // On a failed read nothing is written and the menu text keeps its previous value.
            if (errorCode == 0)
            {
                if (data[0] == 1)
                {
                    flightModeToolStripMenuItem.Text = Localization.FlightMode + " ON(Now)";
                }
                else
                {
                    flightModeToolStripMenuItem.Text = Localization.FlightMode + " OFF(Now)";
                }
                // The menu text is changed again only when the write succeeds. If the write fails,
                // the text keeps showing the state that was read.
                if (data[0] == 0)
                {
                    data[0] = 1;
                    errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675561u, data, (ushort)data.Length);
                    HandleErrorCode(errorCode);
                    if (errorCode == 0)
                    {
                        flightModeToolStripMenuItem.Text = Localization.FlightMode + " ON(Now)";
                    }
                }
                else if (data[0] == 1)
                {
                    data[0] = 0;
                    errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675561u, data, (ushort)data.Length);
                    HandleErrorCode(errorCode);
                    if (errorCode == 0)
                    {
                        flightModeToolStripMenuItem.Text = Localization.FlightMode + " OFF(Now)";
                    }
                }
            }
        }

        /// <summary>
        /// Reads one status byte under tag 14675563 and reports its low bits by name in a message
        /// box.
        /// </summary>
        private void checkConnStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint errorCode = 0u;
            byte[] data = new byte[1];
            short dataLen = 0;
            errorCode = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 14675563u, data, (short)data.Length, ref dataLen);
            if (errorCode != 0)
            {
                HandleErrorCode(errorCode);
            }
            if (errorCode == 0)
            {
                // Convert.ToString with base 2 drops leading zeros, so only bits up to the highest
                // set bit are listed. For example, byte 5 gives "101", which reports FLIGHT_MODE =
                // YES, GPRS_CONNECTED = NO and ETHERNET_CONNECTED = YES. Byte 0 gives "0" and
                // reports only FLIGHT_MODE = NO.
                string bits = Convert.ToString(data[0], 2);
                string[] flagNames = new string[3] { "FLIGHT_MODE", "GPRS_CONNECTED", "ETHERNET_CONNECTED" };
                int bit = 7;
                string message = "";
                for (int i = 0; i < bits.Length; i++)
                {
                    // Indexing from the end of the string makes loop step i read bit i, starting
                    // from the least significant bit, which matches the order of flagNames.
                    bit = Convert.ToInt32(bits.Substring(bits.Length - 1 - i, 1));
                    switch (bit)
                    {
                        case 0:
                            message = message + flagNames[i] + " = NO\n";
                            break;
                        case 1:
                            message = message + flagNames[i] + " = YES\n";
                            break;
                    }
                }
                MessageBox.Show(">>> " + message);
            }
        }

        /// <summary>
        /// Asks for a ticket limit and writes it under tag 14675284 as six bytes. The read before
        /// the dialog only passes its result to HandleErrorCode; the value read is not shown to the
        /// user.
        /// </summary>
        private void setTicketLimitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string input = "";
            uint errorCode = 0u;
            byte[] data = new byte[100];
            short dataLen = 0;
            errorCode = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 14675284u, data, (short)data.Length, ref dataLen);
            HandleErrorCode(errorCode);
            GetInputForm getInputForm = new GetInputForm("Ticket Limit", input, 2);
            getInputForm.ShowDialog();
            input = getInputForm.textBox1.Text;
            int parsed;
            // Input that does not parse as an int writes nothing and shows a prompt.
            if (int.TryParse(input, out parsed))
            {
                byte[] limitBytes = new byte[6];
                // The text is left-padded with zeros to twelve characters, the length that
                // ConvertStringToHexArray receives together with a 6-byte target. For example,
                // "150" becomes "000000000150".
                ConvertStringToHexArray(input.PadLeft(12, '0'), ref limitBytes, 6);
                short bytesLen = 6;
                errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675284u, limitBytes, (ushort)bytesLen);
                HandleErrorCode(errorCode);
            }
            else
            {
                MessageBox.Show("Enter Numeric Char set...");
            }
        }

        private void m_chcIsBackground_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the current standby time, rendered by ConvertByteArrayToString from the dataLen
        /// bytes read under tag 14675565, in the dialog title, then writes the value the user
        /// enters.
        /// </summary>
        private void setStandbyTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string input = "";
            uint errorCode = 0u;
            byte[] data = new byte[100];
            short dataLen = 0;
            errorCode = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 14675565u, data, (short)data.Length, ref dataLen);
            HandleErrorCode(errorCode);
            GetInputForm getInputForm = new GetInputForm("Set Standby Time : Current VAL = " + ConvertByteArrayToString(data, dataLen), input, 2);
            // The text box is read whatever the dialog result is.
            DialogResult dialogResult = getInputForm.ShowDialog();
            input = getInputForm.textBox1.Text;
            ushort standbyTime;
            // ushort.TryParse accepts only 0 to 65535. BitConverter.GetBytes then yields two bytes
            // in machine byte order; on a little-endian machine, 300 is sent as 0x2C, 0x01.
            if (ushort.TryParse(input, out standbyTime))
            {
                byte[] timeBytes = BitConverter.GetBytes(standbyTime);
                errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675565u, timeBytes, (ushort)timeBytes.Length);
                HandleErrorCode(errorCode);
            }
            else
            {
                MessageBox.Show("Enter Numeric Char set...");
            }
        }

        /// <summary>
        /// Shows the current communication scenario from tag 14675564 next to the three allowed
        /// choices, then writes the user's choice back under the same tag.
        /// </summary>
        private void setCommScenarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string input = "";
            uint errorCode = 0u;
            byte[] data = new byte[100];
            short dataLen = 0;
            errorCode = GMPSmartDLL.FP3_GetTlvData(CurrentInterface, 14675564u, data, (short)data.Length, ref dataLen);
            HandleErrorCode(errorCode);
            GetInputForm getInputForm = new GetInputForm("1:ETH, 2:GPRS, 3:ETH_GPRS #Current :" + ConvertByteArrayToString(data, dataLen), input, 2);
            DialogResult dialogResult = getInputForm.ShowDialog();
            input = getInputForm.textBox1.Text;
            int parsed;
            bool isNumeric = int.TryParse(input, out parsed);
            byte[] scenario = new byte[1];
            // The Convert.ToInt32 calls cannot throw here, because && evaluates them only after
            // TryParse has succeeded. Only 1, 2 or 3 is accepted, and it is written as a single
            // byte equal to the choice. Anything else shows a prompt and writes nothing.
            if (isNumeric && Convert.ToInt32(input) >= 1 && Convert.ToInt32(input) <= 3)
            {
                if (Convert.ToInt32(input) == 1)
                {
                    scenario[0] = 1;
                    errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675564u, scenario, (ushort)scenario.Length);
                    HandleErrorCode(errorCode);
                }
                else if (Convert.ToInt32(input) == 2)
                {
                    scenario[0] = 2;
                    errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675564u, scenario, (ushort)scenario.Length);
                    HandleErrorCode(errorCode);
                }
                else if (Convert.ToInt32(input) == 3)
                {
                    scenario[0] = 3;
                    errorCode = GMPSmartDLL.FP3_SetTlvData(CurrentInterface, 14675564u, scenario, (ushort)scenario.Length);
                    HandleErrorCode(errorCode);
                }
            }
            else
            {
                MessageBox.Show("Check Input value...");
            }
        }

        /// <summary>
        /// Asks the device for a 24-byte unique ID with a 10000 timeout and shows it as 48
        /// uppercase hex characters. The call's return code is not checked.
        /// </summary>
        private void m_btnCreateUniqueID_Click(object sender, EventArgs e)
        {
            byte[] uniqueId = new byte[24];
            GMPSmartDLL.FP3_FunctionCreateUniqueId(CurrentInterface, uniqueId, 10000u);
            string hex = "";
            for (int i = 0; i < 24; i++)
            {
                hex += uniqueId[i].ToString("X2");
            }
            MessageBox.Show("-->" + hex);
        }

        /// <summary>
        /// Root nodes carry an interface handle (uint) in Tag, and child nodes carry a transaction
        /// handle (ulong). Selecting a root makes its first child the active transaction, or 0 when
        /// it has no children. Selecting a child makes its parent the current interface and the
        /// child the active transaction. In both cases the info panel is refreshed.
        /// </summary>
        private void m_treeHandleList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Parent == null)
            {
                // Unboxing requires the Tag to hold exactly a uint. A boxed value of any other
                // type throws InvalidCastException. The same applies to the ulong casts below.
                CurrentInterface = (uint)node.Tag;
                if (node.Nodes == null || node.Nodes.Count == 0)
                {
                    ACTIVE_TRX_HANDLE = 0uL;
                }
                else
                {
                    ACTIVE_TRX_HANDLE = (ulong)node.Nodes[0].Tag;
                }
                GetInterfaceInfo(CurrentInterface);
            }
            else
            {
                CurrentInterface = (uint)node.Parent.Tag;
                ACTIVE_TRX_HANDLE = (ulong)node.Tag;
                GetInterfaceInfo(CurrentInterface);
            }
        }

        /// <summary>
        /// Builds a multi-line text for m_CurrentHandleDisplay from the interface's XML data and
        /// its ID. The device queries use CurrentInterface; both callers in this file pass that
        /// same value as the argument.
        /// </summary>
        private void GetInterfaceInfo(uint InterfaceHandle)
        {
            ST_INTERFACE_XML_DATA interfaceData = new ST_INTERFACE_XML_DATA();
            Json_GMPSmartDLL.FP3_GetInterfaceXmlDataByHandle(CurrentInterface, ref interfaceData);
            byte[] idBytes = new byte[64];
            // The handle is printed as eight uppercase hex digits.
            string info = "Handle : " + CurrentInterface.ToString("X8") + Environment.NewLine;
            GMPSmartDLL.FP3_GetInterfaceID(CurrentInterface, idBytes, (uint)idBytes.Length);
            info = info + "ID : " + GMP_Tools.GetStringFromBytes(idBytes) + Environment.NewLine;
            // A nonzero IsTcpConnection selects the IP branch, which shows the address and port
            // plus the IP retry count. Zero selects the serial branch with the port settings. The
            // three timeouts that follow are shown in both cases.
            info = ((interfaceData.IsTcpConnection != 0) ? (info + "ConnectionState Type : IP" + Environment.NewLine) : (info + "ConnectionState Type : Port" + Environment.NewLine));
            if (interfaceData.IsTcpConnection == 0)
            {
                info = info + "Port Name :" + interfaceData.PortName + Environment.NewLine;
                info = info + "Baudrate : " + interfaceData.BaudRate + Environment.NewLine;
                info = info + "ByteSize : " + interfaceData.ByteSize + Environment.NewLine;
                info = info + "fParity : " + interfaceData.fParity + Environment.NewLine;
                info = info + "Parity : " + interfaceData.Parity + Environment.NewLine;
                info = info + "StopBit : " + interfaceData.StopBit + Environment.NewLine;
                info = info + "RetryCounter : " + interfaceData.RetryCounter + Environment.NewLine;
            }
            else
            {
                info = info + "IP :" + interfaceData.IP + ":" + interfaceData.Port + Environment.NewLine;
                info = info + "IpRetryCount : " + interfaceData.IpRetryCount + Environment.NewLine;
            }
            info = info + "AckTimeOut : " + interfaceData.AckTimeOut + Environment.NewLine;
            info = info + "CommTimeOut : " + interfaceData.CommTimeOut + Environment.NewLine;
            info = info + "InterCharacterTimeOut : " + interfaceData.InterCharacterTimeOut + Environment.NewLine;
            m_CurrentHandleDisplay.Text = info;
        }

        /// <summary>
        /// Double-clicking a transaction node shows the details of that transaction. Root nodes are
        /// ignored. The list is requested from index 0 with room for 20 entries, so a handle that
        /// is not among the entries returned shows nothing.
        /// </summary>
        private void m_treeHandleList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Parent != null)
            {
                ushort NumberOfRequestHandleList = 20;
                ushort FirstIndexToRead = 0;
                ushort AvailableHandleNumber = 0;
                ST_HANDLE_LIST[] handleList = new ST_HANDLE_LIST[NumberOfRequestHandleList];
                if (Json_GMPSmartDLL.FP3_FunctionGetHandleList((uint)node.Parent.Tag, ref handleList, 1, 0, NumberOfRequestHandleList, ref FirstIndexToRead, ref AvailableHandleNumber, 10000) == 0)
                {
                    for (int i = 0; i < AvailableHandleNumber; i++)
                    {
                        // Matches on the handle stored in the clicked node's Tag. Each matching
                        // entry opens its own message box.
                        if ((ulong)node.Tag == handleList[i].Handle)
                        {
                            MessageBox.Show("Handle : " + handleList[i].Handle + "\n" + "Amount : " + handleList[i].ReceiptAmount + "\n" + "SicilNo : " + handleList[i].szMasterOkcSicilNo + "\n" + "TranSubGroup : " + handleList[i].szUserDefinedTranSubGroup + "\n" + "TranGroup : " + handleList[i].szUserDefinedTranGroup + "\n" + "Status : " + handleList[i].Status + "\n");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints a fixed sample receipt one line per call through FP3_SendFrontStationPrintEx,
        /// then sends a three-byte closing frame. The first error shows its code in decimal and hex
        /// and ends the method before the closing frame is sent.
        /// </summary>
        private void wincorFrontStationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] lines = new string[]
            {
            "              MELRATOR IDE280\n",
            "               ECRPOS IDE280\n",
            "               Address Line 1\n",
            "               Address Line2\n",
            "           VAT OFFICE 1234567890\n",
            "\n",
            "TARİH  : " + DateTime.Now.ToShortDateString() + "\n",
            "SAAT   : " + DateTime.Now.ToShortTimeString() + "\n",
            "FİŞ NO : 0020\n",
            "\n",
            "EKMEK                         %24  *2,00\n",
            "EKMEK                         %24  *2,00\n",
            "EKMEK                         %24  *2,00\n",
            "-----------------------------------------\n",
            "TOPKDV                             *1,16\n",
            "TOPLAM                             *6,00\n",
            "-----------------------------------------\n",
            "NAKİT                              *7,02\n",
            "PARA ÜSTÜ                          *0,0\n",
            "\n",
            "MERSİS : REGISTIRATION NUM\n",
            "www.shop.example\n",
            "               TEŞEKKÜR EDERİZ\n"
            };
            uint errorCode;
            byte[] commandData = new byte[2000];
            byte[] response = new byte[200];
            ushort inoutLen = 200;
            // Bytes 0 and 1 form a fixed prefix. Each line is copied from offset 2 over whatever
            // the previous line left, and the length passed is 2 plus the current line's length,
            // so leftover bytes from a longer earlier line are never sent.
            commandData[0] = 28;
            commandData[1] = 10;
            for (int i = 0; i < lines.Length; i++)
            {
                // Encoding.ASCII gives one byte per character and replaces non-ASCII characters,
                // such as the Turkish letters, with '?'. The byte count therefore equals
                // lines[i].Length, which is the count Array.Copy uses.
                Array.Copy(Encoding.ASCII.GetBytes(lines[i].ToArray()), 0, commandData, 2, lines[i].Length);
                // The line calls pass 0 as the last argument. The closing frame below passes
                // 10000.
                errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), commandData, (short)(2 + lines[i].Length), response, ref inoutLen, 10000u, 0u);
                if (errorCode != 0)
                {
                    MessageBox.Show(this, "Komut hatası: " + errorCode + " (" + errorCode.ToString("X") + ")");
                    return;
                }
            }
            // The closing frame overwrites the first three bytes of the buffer, and only those
            // three bytes are sent.
            commandData[0] = 28;
            commandData[1] = 27;
            commandData[2] = 113;
            errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), commandData, 3, response, ref inoutLen, 10000u, 10000u);
        }

        /// <summary>
        /// Sends a four-byte setup command alone first, then every receipt line with those same
        /// four bytes as its prefix. Lines are copied from offset 4, so the setup bytes stay at the
        /// start of the buffer. An error stops the loop, and no closing frame follows.
        /// </summary>
        private void starFrontStationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] lines = new string[]
            {
            "              MELRATOR IDE280\n",
            "               ECRPOS IDE280\n",
            "               Address Line 1\n",
            "               Address Line2\n",
            "           VAT OFFICE 1234567890\n",
            "\n",
            "TARİH  : " + DateTime.Now.ToShortDateString() + "\n",
            "SAAT   : " + DateTime.Now.ToShortTimeString() + "\n",
            "FİŞ NO : 0020\n",
            "\n",
            "EKMEK                            %24  *2,00\n",
            "EKMEK                            %24  *2,00\n",
            "EKMEK                            %24  *2,00\n",
            "---------------------------------------------\n",
            "TOPKDV                                *1,16\n",
            "TOPLAM                                *6,00\n",
            "---------------------------------------------\n",
            "NAKİT                                 *7,02\n",
            "PARA ÜSTÜ                             *0,0\n",
            "\n",
            "MERSİS : REGISTIRATION NUM\n",
            "www.shop.example\n",
            "               TEŞEKKÜR EDERİZ\n"
            };
            int commandLen = 0;
            byte[] command = new byte[2000];
            byte[] response = new byte[200];
            ushort inoutLen = 0;
            command[commandLen++] = 27;
            command[commandLen++] = 43;
            command[commandLen++] = 65;
            command[commandLen++] = 51;
            // This call's result is not checked; the loop overwrites errorCode.
            uint errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), command, (short)commandLen, response, ref inoutLen, 10000u, 10000u);
            for (int i = 0; i < lines.Length; i++)
            {
                Array.Copy(Encoding.ASCII.GetBytes(lines[i].ToArray()), 0, command, 4, lines[i].Length);
                errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), command, (short)(4 + lines[i].Length), response, ref inoutLen, 10000u, 0u);
                if (errorCode != 0)
                {
                    MessageBox.Show(this, "Komut hatası: " + errorCode + " (" + errorCode.ToString("X") + ")");
                    break;
                }
            }
        }

        /// <summary>
        /// Sends a seven-byte status query and expects a one-byte reply. If the reply has bit 5 or
        /// bit 6 set, a warning is shown and nothing is printed. A reply of any other length shows
        /// an error, but printing still goes ahead.
        /// </summary>
        private void epsonFrontStationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] lines = new string[]
            {
            "              MELRATOR IDE280\n",
            "               ECRPOS IDE280\n",
            "               Address Line 1\n",
            "               Address Line2\n",
            "           VAT OFFICE 1234567890\n",
            "\n",
            "TARİH  : " + DateTime.Now.ToShortDateString() + "\n",
            "SAAT   : " + DateTime.Now.ToShortTimeString() + "\n",
            "FİŞ NO : 0020\n",
            "\n",
            "EKMEK                            %24  *2,00\n",
            "EKMEK                            %24  *2,00\n",
            "EKMEK                            %24  *2,00\n",
            "---------------------------------------------\n",
            "TOPKDV                                *1,16\n",
            "TOPLAM                                *6,00\n",
            "---------------------------------------------\n",
            "NAKİT                                 *7,02\n",
            "PARA ÜSTÜ                             *0,0\n",
            "\n",
            "MERSİS : REGISTIRATION NUM\n",
            "www.shop.example\n",
            "               TEŞEKKÜR EDERİZ\n"
            };
            int commandLen = 0;
            byte[] command = new byte[2000];
            byte[] response = new byte[200];
            ushort inoutLen = 200;
            command[commandLen++] = 27;
            command[commandLen++] = 99;
            command[commandLen++] = 48;
            command[commandLen++] = 4;
            command[commandLen++] = 16;
            command[commandLen++] = 4;
            command[commandLen++] = 5;
            uint errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), command, (short)commandLen, response, ref inoutLen, 10000u, 10000u);
            if (inoutLen == 1)
            {
                // The mask 0x60 covers bits 5 and 6. For example, a reply of 0x20 or 0x40 gives
                // the warning, and 0x10 passes.
                if ((response[0] & 0x60) != 0)
                {
                    MessageBox.Show("Yazıcıya kağıt koyun! " + response[0].ToString("X"), "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Yazıcı ileilgili bir sorun oluştu!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Resets the in/out length before the line loop, so the status reply length does not
            // carry into it.
            inoutLen = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                // Lines are copied from offset 4. The first four query bytes therefore prefix
                // every line frame, and query bytes 4 to 6 are overwritten by the line text.
                Array.Copy(Encoding.ASCII.GetBytes(lines[i].ToArray()), 0, command, 4, lines[i].Length);
                errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), command, (short)(4 + lines[i].Length), response, ref inoutLen, 10000u, 0u);
                if (errorCode != 0)
                {
                    MessageBox.Show(this, "Komut hatası: " + errorCode + " (" + errorCode.ToString("X") + ")");
                    return;
                }
            }
            // The final four-byte frame is written over the start of the buffer, and its result is
            // not checked.
            command[0] = 27;
            command[1] = 99;
            command[2] = 48;
            command[3] = 1;
            errorCode = GMPSmartDLL.FP3_SendFrontStationPrintEx(CurrentInterface, GetTransactionHandle(CurrentInterface), command, 4, response, ref inoutLen, 10000u, 10000u);
        }

        /// <summary>
        /// Clears the group box and shows the online-invoice tab.
        /// </summary>
        private void onlineInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearGroupBox();
            tabControl1.SelectedTab = tabPage14;
        }

        /// <summary>
        /// Clears the group box and shows the tax-free tab.
        /// </summary>
        private void setOnlineTaxFreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearGroupBox();
            tabControl1.SelectedTab = tabPage15;
        }

        /// <summary>
        /// Copies the form fields into an ST_ONLINE_INVIOCE_INFO. In batch mode it queues a
        /// prepared buffer and returns. Otherwise it makes sure a transaction exists, sends the
        /// invoice data, and prints an invoice ticket header. The ticket is passed by ref to
        /// FP3_SetOnlineInvoice and then displayed.
        /// </summary>
        private void m_btnSendOnlineInvoice_Click(object sender, EventArgs e)
        {
            ST_TICKET ticket = new ST_TICKET();
            ST_ONLINE_INVIOCE_INFO onlineInvoiceInfo = new ST_ONLINE_INVIOCE_INFO();
            ulong handle = 0uL;
            // Puts an empty ST_SALEINFO in the first sale slot before the ticket is passed to the
            // device call.
            ticket.SaleInfo[0] = new ST_SALEINFO();
            onlineInvoiceInfo.CustomerName = m_txtCustName.Text;
            onlineInvoiceInfo.VKN = m_txtIDNo.Text;
            onlineInvoiceInfo.HomeAddress = m_txtAddress.Text;
            onlineInvoiceInfo.District = m_txtDistrict.Text;
            onlineInvoiceInfo.City = m_txtCity.Text;
            onlineInvoiceInfo.Country = m_txtCountry.Text;
            onlineInvoiceInfo.Mail = m_txtEmail.Text;
            onlineInvoiceInfo.WebSite = m_txtWeb.Text;
            onlineInvoiceInfo.Phone = m_txtPhone.Text;
            onlineInvoiceInfo.TaxOffice = m_txtTaxOffice.Text;
            onlineInvoiceInfo.DespatchNo = m_txtDespatchNo.Text;
            onlineInvoiceInfo.Identifier = m_txtID.Text;
            onlineInvoiceInfo.OrderNo = m_txtOrderNo.Text;
            onlineInvoiceInfo.SellerIdentifier_OnlineInvoice = m_txtSupplierID.Text;
            onlineInvoiceInfo.SellerIdentifier_OnlineArchive = m_txtSupplierID2.Text;
            if (m_checkOrderDate.Checked)
            {
                // Packs the date as day, month, two-digit year and "20" into eight characters,
                // converts them into four bytes, then reverses the byte order. For example, 5
                // March 2024 becomes "05032420" before conversion. Substring(2, 2) keeps the last
                // two digits of a four-digit year.
                onlineInvoiceInfo.OrderDate = new byte[4];
                DateTime value = m_dateOrderDate.Value;
                string day = value.Day.ToString().PadLeft(2, '0');
                value = m_dateOrderDate.Value;
                string month = value.Month.ToString().PadLeft(2, '0');
                value = m_dateOrderDate.Value;
                string year = value.Year.ToString().Substring(2, 2).PadLeft(2, '0');
                ConvertStringToHexArray(day + "" + month + "" + year + "20", ref onlineInvoiceInfo.OrderDate, 4);
                Array.Reverse(onlineInvoiceInfo.OrderDate);
                onlineInvoiceInfo.OrderNo = m_txtOrderNo.Text;
            }
            if (m_checkDespatchDate.Checked)
            {
                onlineInvoiceInfo.DespatchDate = new byte[4];
                DateTime value = m_dateDespatchDate.Value;
                string day = value.Day.ToString().PadLeft(2, '0');
                value = m_dateDespatchDate.Value;
                string month = value.Month.ToString().PadLeft(2, '0');
                value = m_dateDespatchDate.Value;
                string year = value.Year.ToString().Substring(2, 2).PadLeft(2, '0');
                ConvertStringToHexArray(day + "" + month + "" + year + "20", ref onlineInvoiceInfo.DespatchDate, 4);
                Array.Reverse(onlineInvoiceInfo.DespatchDate);
                onlineInvoiceInfo.DespatchNo = m_txtDespatchNo.Text;
            }
            onlineInvoiceInfo.Identifier = m_txtID.Text;
            // Batch mode serializes the info with prepare_SetOnlineInvoice into a 1024-byte
            // buffer. It queues only the returned length under tag 16747145 and sends nothing to
            // the device now.
            if (m_rbBatchMode.Checked)
            {
                byte[] buffer = new byte[1024];
                int length = 0;
                length = Json_GMPSmartDLL.prepare_SetOnlineInvoice(buffer, buffer.Length, ref onlineInvoiceInfo);
                AddIntoCommandBatch("prepare_SetOnlineInvoice", 16747145u, buffer, length);
                return;
            }
            uint errorCode = 0u;
            // A transaction handle of 0 for the interface means none is recorded, so one is
            // started. The new handle is recorded with AddTrxHandles before the start result is
            // checked. A start error is reported, but the option-flags call still runs.
            if (GetTransactionHandle(CurrentInterface) == 0L)
            {
                ulong trxHandle = 0uL;
                errorCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref trxHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10000u);
                AddTrxHandles(CurrentInterface, trxHandle, isBackground);
                if (errorCode != 0)
                {
                    HandleErrorCode(errorCode);
                }
                errorCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref handle, 7uL, 0uL, 10000u);
                if (errorCode != 0)
                {
                    HandleErrorCode(errorCode);
                }
            }
            // A failed send ends the handler before any ticket header is requested.
            errorCode = Json_GMPSmartDLL.FP3_SetOnlineInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref onlineInvoiceInfo, ref ticket, 10000u);
            if (errorCode != 0)
            {
                HandleErrorCode(errorCode);
                return;
            }
            errorCode = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, 10000u);
            switch (errorCode)
            {
                default:
                    HandleErrorCode(errorCode);
                    break;
                // Result 2078 is handled like success: it is still passed to HandleErrorCode, and
                // then the ticket is displayed.
                case 0u:
                case 2078u:
                    HandleErrorCode(errorCode);
                    DisplayTransaction(ticket, false);
                    break;
            }
        }

        /// <summary>
        /// Looks up stored invoice data by the VKN in m_txtIDNo and fills the form with it. An
        /// empty VKN only shows a prompt.
        /// </summary>
        private void m_btnGetOnlineInvoice_Click(object sender, EventArgs e)
        {
            ST_ONLINE_INVIOCE_INFO onlineInvoiceInfo = new ST_ONLINE_INVIOCE_INFO();
            byte[] vknBcd = new byte[100];
            if (m_txtIDNo.Text == "")
            {
                MessageBox.Show("Lütfen VKN bilgisini giriniz...");
            }
            else
            {
                // The VKN text is converted into a 100-byte BCD buffer. The length passed to the
                // query is the number of characters, not the number of bytes.
                ConvertAscToBcdArray(m_txtIDNo.Text, ref vknBcd, vknBcd.Length);
                uint errorCode = Json_GMPSmartDLL.FP3_GetOnlineInvoiceInfo(CurrentInterface, vknBcd, m_txtIDNo.Text.Length, ref onlineInvoiceInfo, 10000u);
                if (errorCode != 0)
                {
                    HandleErrorCode(errorCode);
                    return;
                }
                m_txtCustName.Text = onlineInvoiceInfo.CustomerName;
                m_txtIDNo.Text = onlineInvoiceInfo.VKN;
                m_txtAddress.Text = onlineInvoiceInfo.HomeAddress;
                m_txtDistrict.Text = onlineInvoiceInfo.District;
                m_txtCity.Text = onlineInvoiceInfo.City;
                m_txtCountry.Text = onlineInvoiceInfo.Country;
                m_txtEmail.Text = onlineInvoiceInfo.Mail;
                m_txtWeb.Text = onlineInvoiceInfo.WebSite;
                m_txtPhone.Text = onlineInvoiceInfo.Phone;
                m_txtTaxOffice.Text = onlineInvoiceInfo.TaxOffice;
                m_txtOrderNo.Text = onlineInvoiceInfo.OrderNo;
                m_txtDespatchNo.Text = onlineInvoiceInfo.DespatchNo;
                m_txtID.Text = onlineInvoiceInfo.Identifier;
                Array.Reverse(onlineInvoiceInfo.Type);
                Convert.ToInt32(ConvertByteArrayToString(onlineInvoiceInfo.Type, 2));
                // A nonzero first byte marks the date as present. Seven bytes are then rendered as
                // a 14-character yyyyMMddHHmmss string. ParseExact throws FormatException if the
                // string does not match that pattern.
                if (onlineInvoiceInfo.OrderDate[0] != 0)
                {
                    m_checkOrderDate.Checked = true;
                    m_dateOrderDate.Enabled = true;
                    DateTime orderDate = DateTime.ParseExact(ConvertByteArrayToString(onlineInvoiceInfo.OrderDate, 7), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    m_dateOrderDate.Value = orderDate;
                }
                else
                {
                    m_checkOrderDate.Checked = false;
                    m_dateOrderDate.Enabled = false;
                }
                // Same presence test and parsing as the order date, applied to the despatch date.
                if (onlineInvoiceInfo.DespatchDate[0] != 0)
                {
                    m_checkDespatchDate.Checked = true;
                    m_dateDespatchDate.Enabled = true;
                    DateTime despatchDate = DateTime.ParseExact(ConvertByteArrayToString(onlineInvoiceInfo.DespatchDate, 7), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    m_dateDespatchDate.Value = despatchDate;
                }
                else
                {
                    m_checkDespatchDate.Checked = false;
                    m_dateDespatchDate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sends tax-free buyer data using the same flow as the online invoice: in batch mode it
        /// queues a prepared buffer under the same tag; otherwise it starts a transaction if
        /// needed, sends the info, and requests an invoice ticket header.
        /// </summary>
        private void m_btnSendTaxFree_Click(object sender, EventArgs e)
        {
            ST_TICKET ticket = new ST_TICKET();
            ST_TAXFREE_INFO taxfreeInfo = new ST_TAXFREE_INFO();
            ulong handle = 0uL;
            taxfreeInfo.BuyerName = m_txtTaxFreeCustName.Text;
            taxfreeInfo.BuyerSurname = m_txtTaxFreeCustSurname.Text;
            taxfreeInfo.City = m_txtTaxFreeCity.Text;
            taxfreeInfo.Country = m_txtTaxFreeCountry.Text;
            // Takes the first two characters of the selected entry as the country code. Fewer than
            // two characters stops here with a prompt.
            if (m_cmbTaxFreeCountryCode.Text.Length < 2)
            {
                MessageBox.Show("Lütfen ülke kodunu seçiniz...");
                return;
            }
            taxfreeInfo.CountryCode = m_cmbTaxFreeCountryCode.Text.Substring(0, 2);
            taxfreeInfo.Ettn = m_txtTaxFreeETTN.Text;
            if (m_checkTaxFreeID.Checked)
            {
                // Same date packing as in the invoice handler; for example, 5 March 2024 becomes
                // "05032420" before conversion and byte reversal.
                taxfreeInfo.IDDate = new byte[4];
                DateTime value = m_dateTaxFreeIDDate.Value;
                string day = value.Day.ToString().PadLeft(2, '0');
                value = m_dateTaxFreeIDDate.Value;
                string month = value.Month.ToString().PadLeft(2, '0');
                value = m_dateTaxFreeIDDate.Value;
                string year = value.Year.ToString().Substring(2, 2).PadLeft(2, '0');
                ConvertStringToHexArray(day + "" + month + "" + year + "20", ref taxfreeInfo.IDDate, 4);
                Array.Reverse(taxfreeInfo.IDDate);
            }
            taxfreeInfo.Identifier = m_txtTaxFreeEtiket.Text;
            taxfreeInfo.VKN = m_txtTaxFreeVKN.Text;
            if (m_rbBatchMode.Checked)
            {
                byte[] buffer = new byte[1024];
                int length = 0;
                length = Json_GMPSmartDLL.prepare_SetTaxFreeInfo(buffer, buffer.Length, ref taxfreeInfo);
                AddIntoCommandBatch("prepare_SetTaxFreeInfo", 16747145u, buffer, length);
                return;
            }
            uint errorCode = 0u;
            // Same transaction start as the invoice handler: start errors are reported but do not
            // stop the option-flags call.
            if (GetTransactionHandle(CurrentInterface) == 0L)
            {
                ulong trxHandle = 0uL;
                errorCode = GMPSmartDLL.FP3_Start(CurrentInterface, ref trxHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 10000u);
                AddTrxHandles(CurrentInterface, trxHandle, isBackground);
                if (errorCode != 0)
                {
                    HandleErrorCode(errorCode);
                }
                errorCode = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref handle, 7uL, 0uL, 10000u);
                if (errorCode != 0)
                {
                    HandleErrorCode(errorCode);
                }
            }
            errorCode = Json_GMPSmartDLL.FP3_SetTaxFreeInfo(CurrentInterface, GetTransactionHandle(CurrentInterface), ref taxfreeInfo, ref ticket, 10000u);
            if (errorCode != 0)
            {
                HandleErrorCode(errorCode);
                return;
            }
            // The ticket header type is TInvoice here as well. Result 2078 is again treated like
            // 0.
            errorCode = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, 10000u);
            switch (errorCode)
            {
                default:
                    HandleErrorCode(errorCode);
                    break;
                case 0u:
                case 2078u:
                    HandleErrorCode(errorCode);
                    DisplayTransaction(ticket, false);
                    break;
            }
        }

        /// <summary>
        /// The order number field is enabled and disabled together with the order date.
        /// </summary>
        private void m_checkOrderDate_CheckedChanged(object sender, EventArgs e)
        {
            m_dateOrderDate.Enabled = m_checkOrderDate.Checked;
            m_txtOrderNo.Enabled = m_checkOrderDate.Checked;
        }

        /// <summary>
        /// The despatch number field follows the despatch date checkbox in the same way.
        /// </summary>
        private void m_checkDespatchDate_CheckedChanged(object sender, EventArgs e)
        {
            m_dateDespatchDate.Enabled = m_checkDespatchDate.Checked;
            m_txtDespatchNo.Enabled = m_checkDespatchDate.Checked;
        }

        /// <summary>
        /// Only the ID date picker follows this checkbox.
        /// </summary>
        private void m_checkTaxFreeID_CheckedChanged(object sender, EventArgs e)
        {
            m_dateTaxFreeIDDate.Enabled = m_checkTaxFreeID.Checked;
        }
    }
}
