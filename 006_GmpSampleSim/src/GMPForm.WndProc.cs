/*
 * Handles commands sent from another process as WM_COPYDATA messages, where the message data is a
 * JSON string and WParam picks the action. Action 0 builds a document and queues its fiscal items,
 * running the queue every 20 items and at the end. Action 1 cancels the document or sends by a
 * Trcode. Actions 3 and 6 run function reports, 5 checks for an open document and voids it or
 * reports what is still payable, and 4 starts pairing. Every path shares m_listBatchCommand:
 * commands are added to it, and processBatch runs them and returns empty text on success. Existing
 * button handlers are called directly with null arguments.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Text;
using System.Linq;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;

namespace GmpSampleSim
{
	public partial class GMPForm : Form
    {
		#region Copy data işlemleri
		/// <summary>
		/// Only WM_COPYDATA is handled here. Every message, including those handled here, still
		/// reaches base.WndProc at the end.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == MessageHelper.WM_COPYDATA)
			{
				var mystr = new MessageHelper.COPYDATASTRUCT();
				// GetLParam marshals the pointer carried in LParam into the struct, whose lpData
				// holds the JSON text.
				mystr = (MessageHelper.COPYDATASTRUCT)m.GetLParam(mystr.GetType());
				m_rbBatchMode.Checked = true;
				// Removes every double quote and trims. A missing key gives a null token, whose
				// ToString throws inside the try, so missing fields become "" and then fail later
				// parses.
				Func<object, string> ParseSimple = json => {
					try
					{
						return json.ToString().Replace("\"", "").Trim();
					}
					catch (Exception)
					{
						return "";
					}
				};
				// Invalid JSON throws here and is not caught.
				var jsonData = JObject.Parse(mystr.lpData);
				Action clearmListBatchCommand=()=>{
					if (m_listBatchCommand.Items.Count != 0)
					{
						m_listBatchCommand.Items.Clear();
					}
				};
				string response = string.Empty;
				// Clears commands left from any earlier message before this one is handled.
				clearmListBatchCommand();
				if ((int)m.WParam == 0)
				{
					var dynamicTax = ParseSimple(jsonData["DynamicTax"]);
					var trcod = short.Parse(ParseSimple(jsonData["Document"]["Source"]));
					// Trcode defaults to 7 when it is absent or is not a valid short.
					short otrcod = 7;
					if(jsonData["Document"]["Trcode"]!=null)
						if (!short.TryParse(ParseSimple(jsonData["Document"]["Trcode"]), out otrcod))
							otrcod = 7;
					
					m_lblErrorCode.Text = "";
					m_openHandleMenuItem_Click(null, null);

					if (otrcod == 7)
					{
						// Ticket 1 writes a ticket header TLV into a 1024-byte buffer. The
						// returned length tells how many of those bytes are queued.
						if (byte.Parse(ParseSimple(jsonData["Document"]["Ticket"])) == 1)
						{
							byte[] tlvdata = new byte[1024];
							int tlvFunctionButesLength = 0;
							tlvFunctionButesLength = GMPSmartDLL.prepare_TicketHeader(tlvdata, tlvdata.Length, TTicketType.TYemekceki);
							AddIntoCommandBatch("prepare_TicketHeader", (UInt32)MessageTagType.PARAMETER_TLV_DATA, tlvdata, tlvFunctionButesLength);
						}
						else if (trcod == 0)
						{
							m_ticketHeaderOptions(ticketHeader_001, null);
						}
						else
						{
							double amount = double.Parse(ParseSimple(jsonData["Document"]["Amount"]));
							// Source is used directly as the combo index, so it must be within the
							// item count.
							m_cmbInvoiceType.SelectedIndex = trcod;
							m_txtInvoiceNo.Text = ParseSimple(jsonData["Document"]["DoCode"]);
							// Pads on the right with '1' up to 11 characters, for example "123"
							// becomes "12311111111". Longer values are left as they are.
							m_txtTCK_No.Text = ParseSimple(jsonData["Document"]["TckNo"]).PadRight(11, '1');
							m_txtVKN.Text = ParseSimple(jsonData["Document"]["VkNo"]);
							m_btnSendInvoice_Click(null, null);
						}
					}
					else
					{
						// Runs any queued commands before the expense slip is filled in and sent.
						response = processBatch();
						textBoxGPAliciAdSoyad.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["recipientNameSurname"]);
						textBoxGPAdres.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["recipientAddress"]);
						textBoxGPUnvan.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["recipientTitle"]);
						textBoxGPSaticiAdSoyad.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["selleNameSurname"]);
						textBoxGPFaturaSeri.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["InvoiceSeri"]);
						textBoxGPFaturaSira.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["InvoiceOrder"]);
						dateTimePickerGPFaturaTarih.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["invoiceDate"]);
						textBoxGPStopajOrani.Text = ParseSimple(jsonData["Document"]["Expenseslip"]["stoppage"]);
						checkBoxGPKDVDahil.Checked = true;
						// Batch mode is cleared only around the expense slip send and restored
						// afterwards.
						m_rbBatchMode.Checked = false;
						buttonGPSend_Click(null, null);
						m_rbBatchMode.Checked = true;
					}

					m_OptionFlagsMenuItem_Click(null, null);
					// paymentwatch counts sale lines so a discount line can point at the latest
					// one. leng counts items since the last flush.
					ushort paymentwatch=0;
					int leng=0;
					foreach (var json in jsonData["FiscalItems"])
					{
						response = string.Empty;
						leng ++;
						string itemName = ParseSimple(json["Name"]);
						// Names are cut to 20 characters.
						itemName = itemName.Length > 20 ? itemName.Substring(0, 20) : itemName;
						string barcode = "";
						// Quantity and price use the invariant culture, so "1.5" parses the same
						// on any locale. Flag, DeptId and LineType use the current culture.
						double quantity = double.Parse(ParseSimple(json["Quantity"]), System.Globalization.CultureInfo.InvariantCulture);
						double salePrice = double.Parse(ParseSimple(json["Price"]), System.Globalization.CultureInfo.InvariantCulture);
						byte flag = byte.Parse(ParseSimple(json["Flag"]));
						int deptNo = int.Parse(ParseSimple(json["DeptId"]));
						byte lineType = byte.Parse(ParseSimple(json["LineType"]));
						if (lineType == 0)
						{
							paymentwatch++;
							int dept = 0;
							// With "FALSE" the department is looked up by DeptId, and
							// FirstOrDefault gives 0 when none matches.
							if (dynamicTax.Contains("FALSE"))
							{ 
								dept = departments.Where(p => p.DepartmentNumber == deptNo).Select(s => s.DepartmentNumber).FirstOrDefault();
							}
							else
							{
								int tax=int.Parse(ParseSimple(json["tax"]));
								// The first department with the item's tax rate is used plus one.
								// For example, a match with DepartmentNumber 2 gives 3, and no
								// match gives 1.
								dept = departments.Where(p => p.TaxRate == tax).Select(s => s.DepartmentNumber).FirstOrDefault()+1;
							}
							DepartmentSale(dept, barcode, itemName, quantity, salePrice, flag);
						}
						else if (lineType == 1 || lineType == 2)
						{
							// Type 1 targets the latest sale line. Type 2 passes ushort.MaxValue.
							ushort producttobeatapplied = (lineType == 1 ? paymentwatch : ushort.MaxValue);
							// Converts the price to hundredths, for example 2.50 becomes 250.
							// Convert.ToInt32 rounds halves to even.
							int discountAmount = Convert.ToInt32(double.Parse(ParseSimple(json["Price"]), System.Globalization.CultureInfo.InvariantCulture) * 100);
							extraFunctions(producttobeatapplied, 1, 0, discountAmount, itemName);
						}
						// Runs the queue after every 20 items, and stops reading items at the
						// first non-empty response.
						if (leng >= 20)
						{
							leng = 0;
							response = processBatch();
							if (!string.IsNullOrEmpty(response))
							{
								break;
							}
						}
					}
					// Leftover commands run only if no earlier flush failed.
					if (m_listBatchCommand.Items.Count != 0 && string.IsNullOrEmpty(response)){
						response=processBatch();
					}


					// Success sends the document by its Trcode. Otherwise the error text is
					// returned to the caller.
					if (string.IsNullOrEmpty(response))
					{
						sendToSelectedType(otrcod);
					}
					else
					{
						ReceiptMsg(response);
					}
				}
				else if ((int)m.WParam == 1)
				{
					if (ParseSimple(jsonData["Command"]) == "DocumentCancellation")
					{
						byte[] tlvdata = new byte[1024];
						int tlvFunctionButesLength = 0;
						// Queues a pretotal ahead of the void-all so they run in one batch, after
						// the unique id is cleared.
						tlvFunctionButesLength = GMPSmartDLL.prepare_Pretotal(tlvdata, tlvdata.Length);
						AddIntoCommandBatch("prepare_Pretotal", (UInt32)MessageTagType.PARAMETER_TLV_DATA, tlvdata, tlvFunctionButesLength);
						OnBnClickedButtonVoidAll();
						ClearTransactionUniqueId(CurrentInterface);
						response = processBatch();
						ReceiptMsg(string.IsNullOrEmpty(response) ? "DocumentCancellation" : response);
					}
					else
					{
						short trcod = short.Parse(ParseSimple(jsonData["Trcode"]));
						sendToSelectedType(trcod);
					}
				}
				else if ((int)m.WParam == 3 || (int)m.WParam == 6)
				{
					// Report type byte is 2 for WParam 3 and 3 for WParam 6, with a 120000 ms
					// timeout.
					ST_FUNCTION_PARAMETERS fp3_parameters = new ST_FUNCTION_PARAMETERS();
					fp3_parameters.Password.supervisor = "0000";
					Json_GMPSmartDLL.FP3_FunctionReports(CurrentInterface, (int)m.WParam == 3 ? (byte)2 : (byte)3, ref fp3_parameters, 120000);
				}
				else if ((int)m.WParam == 5)
				{
					clearmListBatchCommand();
					if (ParseSimple(jsonData["Command"]).Contains("CheckDocument"))
					{
						UInt64 pTrxHandle = 0;
						// Starts a transaction with a 24-byte unique id and a 10000 ms timeout.
						// The returned handle is recorded for the interface before the result is
						// checked.
						uint result = GMPSmartDLL.FP3_Start(
							CurrentInterface,
							ref pTrxHandle,
							(byte)isBackground,
							GetUniqueIdByInterface(CurrentInterface), 24,
							this.TsmSign, this.TsmSign == null ? 0 : this.TsmSign.Length,
							null, 0,
							10000);
						AddTrxHandles(CurrentInterface, pTrxHandle, isBackground);
						if (result == (uint)ResultCodes.APP_ERR_SCRIT_PAPPER_EMPTY)
						{
							ReceiptMsg("Kağıt bitmiş, cihazı kontrol ediniz");
						}
						else if (result == (uint)ResultCodes.APP_ERR_GMP3 || result == (uint)ResultCodes.APP_ERR_GMP3_NO_CONNECTION_FOR_PAIRING)
						{
							ReceiptMsg("Cihaz eşleşme yapılmamış veya kablo takılı değil, cihazı kontrol ediniz");
							// After the message the whole application exits.
							System.Windows.Forms.Application.Exit();
						}
						else if (result == (uint)ResultCodes.APP_ERR_WASBUSY)
						{
							ReceiptMsg("Cihaz meşgul, cihazı kontrol ediniz");
						}
						else if (result == (uint)ResultCodes.APP_ERR_GMP3_SOURCE_HAS_BEEN_CHANGED)
						{
							ReceiptMsg("Cihaz meşgul! kağıt bitmiş veya cihaz altlığından çıkartılmış olabilir, kontrol ediniz");
						}
						else if (result == (uint)ResultCodes.APP_ERR_GMP3_NO_TICKET_TO_VOID || result == (uint)ResultCodes.APP_ERR_GMP3_UNFINISHED_TRANSACTION)
						{
							ST_TICKET stTicket = new ST_TICKET();
							if (result == (uint)ResultCodes.APP_ERR_GMP3_UNFINISHED_TRANSACTION)
							{
								// Waits 5 seconds, calls thread(), then reads option flags and the
								// ticket. If the ticket cannot be totalled, the transaction is
								// started again and reloaded when the device has no ticket to
								// void.
								System.Threading.Thread.Sleep(5000);
								thread();
								stTicket = new ST_TICKET();
								UInt64 pdwTrxStatus = 0;

								result = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref pdwTrxStatus, 7, 0, 10000);

								result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10000);
								if (result == (uint)ResultCodes.GMP3_CAN_NOT_TOTAL_ERR)
								{
									result = GMPSmartDLL.FP3_Start(
									CurrentInterface,
									ref pTrxHandle,
									(byte)isBackground,
									GetUniqueIdByInterface(CurrentInterface), 24,
									this.TsmSign, this.TsmSign == null ? 0 : this.TsmSign.Length,
									null, 0,
									10000);
									AddTrxHandles(CurrentInterface, pTrxHandle, isBackground);
									if (result == (uint)ResultCodes.APP_ERR_GMP3_NO_TICKET_TO_VOID)
										result = ReloadTransaction();
								}
							}
							// The ticket is read again so the checks below use its latest state.
							stTicket = new ST_TICKET();
							result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 10000);

							bool anyPaymentAppVoidType = false;
							// Looks for a payment made through the financial terminal app that has
							// an authorization code.
							for (int paymentnumber = 0; paymentnumber < stTicket.stPayment.Length; paymentnumber++)
							{
								if (stTicket.stPayment[paymentnumber] != null && stTicket.stPayment[paymentnumber].typeOfPayment == (ushort)Element.TYPE_PAYMENT_APP_FIN_TERMINAL &&
									!string.IsNullOrEmpty(stTicket.stPayment[paymentnumber].stBankPayment.authorizeCode))
									anyPaymentAppVoidType = true;
							}

							// The remainder is taken only when such a payment exists, otherwise it
							// is 0. For example, amount 1500 and payment 1000 give 5.0, while
							// last_total gives 15.0.
							double totalReceiptAmount = (anyPaymentAppVoidType ? (stTicket.TotalReceiptAmount - stTicket.TotalReceiptPayment) : 0) / 100.0;
							double last_total = stTicket.TotalReceiptAmount / 100.0;
							// With nothing left to pay, the document is voided. If there is no
							// ticket to void, the handle is closed instead.
							if (totalReceiptAmount == 0)
							{
								OnBnClickedButtonVoidAll();
								ClearTransactionUniqueId(CurrentInterface);
								response = processBatch().Trim();
								if (response.Contains("APP_ERR_GMP3_NO_TICKET_TO_VOID"))
								{
									clearmListBatchCommand();
									m_closeHandleMenuItem_Click(null, null);
									response = processBatch();
									if (string.IsNullOrEmpty(response))
									{
										ReceiptMsg("Successful");
									}
									else
									{
										ReceiptMsg(response+" {5-1}");
									}
								}
								else if(!response.Contains("APP_ERR_PAYMENT_FOUND"))
                                {
									// Reached when the void response lacks APP_ERR_PAYMENT_FOUND.
									// When the response contains it, no message is sent.
									ReceiptMsg("Successful");
								}
									
							}
							else
							{
								// With an amount still due, a cash payment is triggered outside
								// batch mode with empty input. The caller gets PAYABLE followed by
								// JSON with status_code 5 and both totals.
								m_txtInputData.Text = "";
								m_rbBatchMode.Checked = false;
								m_btnPaymentCash.PerformClick();
								ReceiptMsg("PAYABLE|" + JsonConvert.SerializeObject(new {
									status_code = 5,
									remaining_total = totalReceiptAmount,
									total = last_total
								}));
							}
						}
						else
						{
							// Any other start result, success included, closes the handle and
							// reports the batch result.
							clearmListBatchCommand();
							m_closeHandleMenuItem_Click(null, null);
							response = processBatch();
							if (string.IsNullOrEmpty(response))
							{
								ReceiptMsg("Successful");
							}
							else
							{
								ReceiptMsg(response);
							}
						}

					}
					else
					{
						// Commands other than CheckDocument reply Successful without touching the
						// device.
						ReceiptMsg("Successful");
					}
				}
				else if ((int)m.WParam == 4)
				{
					// Pairing runs through the button's click handler.
					m_btnStartPairing.PerformClick();
				}

			}
			base.WndProc(ref m);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Frees designer-created components only on an explicit dispose, then lets the base
			// Form release its handle.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
