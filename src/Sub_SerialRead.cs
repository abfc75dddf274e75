/*
 * Reads whatever reply one RAID enclosure has sent over a serial port and turns it into shared
 * status in the Global lists, indexed by the device's Sequence number. SerialRead decodes the
 * pending bytes and records them in CycleDataList. It then checks the reply for disk removal,
 * insertion and rebuild markers, logs and flags these, and hands them to ShowMessage, which queues
 * text in CatchList and can send mail. Unless the command was "JustReceive", it also parses the
 * reply by its first byte: temperature, fan speed, the 23-byte '*' status frame, the 'M' model
 * frame and the 'H' per-disk frame. Any exception switches the matching connection entries back to
 * SATA mode.
 */
using System;
using System.Linq;
using AJBauer;

namespace QuataRen
{
	/// <summary>
	/// SerialRead sets RebuildProcess before it calls ShowMessage, and ShowMessage reads it, so
	/// calls on one instance share that field and the dev buffer.
	/// </summary>
	public class Sub_SerialRead
	{
		/// <summary>
		/// Set to a different step number as parsing moves through the frame, and reset to 0 at the
		/// start of each SerialRead call.
		/// </summary>
		private int Debug;
		/// <summary>
		/// Percentage text such as "45%", built from the rebuild progress parsed in SerialRead and
		/// appended by ShowMessage to its rebuild lines. It is cleared on every call.
		/// </summary>
		private string RebuildProcess = "";
		/// <summary>
		/// Scratch text that ShowMessage rebuilds for every message from selected characters of the
		/// device's CodeName.
		/// </summary>
		private string dev = "";
		/// <summary>
		/// Used only when Global.AlarMailSwitch is "On".
		/// </summary>
		private Form_Email form_Email = new Form_Email();
		private bool FirstCall_Rebuild = true;

		/// <summary>
		/// Turns a reply that SerialRead has already classified into a line in Global.CatchList,
		/// and sends mail for completion, removal and insertion. Matching here uses IndexOf &gt;= 0
		/// anywhere in the reply, which is looser than SerialRead's position checks. So a reply
		/// holding both "DX" and "IX" is reported only as a removal. It throws if Sequence is out
		/// of range or CodeName is shorter than 35 characters. The throw lands in SerialRead's
		/// catch.
		/// </summary>
		private void ShowMessage(string Message, int Sequence)
		{
			// Branch order matters, because one reply can contain more than one marker. Removal,
			// insertion and rebuild completion are reported only when HDDIRInfo is on, and rebuild
			// progress only when rebuildInfo is on.
			if (Message.IndexOf("RebuildIsComplete") >= 0 && Global.HDDIRInfo)
			{
				dev = "";
				// The label is characters 3 to 13 of CodeName, then " (", characters 30 to 34,
				// then ") ". That is 11 + 5 characters, so CodeName needs at least 35 characters.
				for (int i = 3; i < 14; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + "Rebuild is complete" + Environment.NewLine);

				if (Global.AlarMailSwitch == "On")
				{
					form_Email.SMTPmail("Notify : VALROREX rebuild is complete", "Device : "
						+ Global.SATAllinfoList[Sequence].CodeName
						+ Environment.NewLine
						+ "Situation : Rebuild is complete");
				}
			}
			else if (Message.IndexOf("DX") >= 0 && Global.HDDIRInfo)
			{
				dev = "";
				for (int i = 3; i < 14; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + "Detect Pri disk has been removed" + Environment.NewLine);

				if (Global.AlarMailSwitch == "On")
				{
					form_Email.SMTPmail("Alarm : VALROREX disk has been removed", "Device : "
						+ Global.SATAllinfoList[Sequence].CodeName
						+ Environment.NewLine
						+ "Situation : Detect Pri disk has been removed");
				}
			}
			else if (Message.IndexOf("DY") >= 0 && Global.HDDIRInfo)
			{
				dev = "";
				for (int i = 3; i < 14; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + "Detect Sec disk has been removed" + Environment.NewLine);

				if (Global.AlarMailSwitch == "On")
				{
					form_Email.SMTPmail("Alarm : VALROREX disk has been removed", "Device : "
						+ Global.SATAllinfoList[Sequence].CodeName
						+ Environment.NewLine
						+ "Situation : Detect Sec disk has been removed");
				}
			}
			else if (Message.IndexOf("IX") >= 0 && Global.HDDIRInfo)
			{
				dev = "";
				for (int i = 3; i < 14; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + "Detect Pri disk has been inserted" + Environment.NewLine);

				if (Global.AlarMailSwitch == "On")
				{
					form_Email.SMTPmail("Notify : VALROREX has been inserted disk", "Device : "
						+ Global.SATAllinfoList[Sequence].CodeName
						+ Environment.NewLine
						+ "Situation : Detect Pri disk has been inserted");
				}

				// Marks every connection entry for this device as searching for the Pri disk.
				// SerialRead's no-answer path for "**" skips entries with this flag, so they are
				// not switched to SATA.
				for (int i = 0; i < Global.WannaConnectList.Count; i++)
				{
					if (Global.WannaConnectList[i].ReadSequence == Sequence)
					{
						Global.WannaConnectList[i].SearchingPri = true;
					}
				}
			}
			else if (Message.IndexOf("IY") >= 0 && Global.HDDIRInfo)
			{
				dev = "";
				for (int i = 3; i < 14; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + "Detect Sec disk has been inserted" + Environment.NewLine);

				if (Global.AlarMailSwitch == "On")
				{
					form_Email.SMTPmail("Notify : VALROREX has been inserted disk", "Device : "
						+ Global.SATAllinfoList[Sequence].CodeName
						+ Environment.NewLine
						+ "Situation : Detect Sec disk has been inserted");
				}

				// Same as for the Pri disk, but sets SearchingSec, which also keeps the entry off
				// the SATA fallback in SerialRead.
				for (int i = 0; i < Global.WannaConnectList.Count; i++)
				{
					if (Global.WannaConnectList[i].ReadSequence == Sequence)
					{
						Global.WannaConnectList[i].SearchingSec = true;
					}
				}
			}
			else if (Message.IndexOf("RXY") >= 0 && Message.Length != 23 && Global.rebuildInfo)
			{
				dev = "";
				for (int i = 3; i < 14; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + " Rebuilding : Pri → Sec , " + RebuildProcess + Environment.NewLine);
			}
			else if (Message.IndexOf("RYX") >= 0 && Message.Length != 23 && Global.rebuildInfo)
			{
				dev = "";
				// This label takes characters 3 to 14 of CodeName, which is 12 characters, before
				// the bracketed part.
				for (int i = 3; i < 15; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += " (";
				for (int i = 30; i < 35; i++)
				{
					dev += Global.SATAllinfoList[Sequence].CodeName[i];
				}
				dev += ") ";
				Global.CatchList.Add(dev + " Rebuilding : Pri ← Sec , " + RebuildProcess + Environment.NewLine);
			}
		}

		/// <summary>
		/// Serial is the index shared by SATAllinfoList, combine_hdd_info and the ReadSequence of
		/// WannaConnectList entries. Command is the command whose reply is expected. "**" means a
		/// status request where silence counts as failure. "HX" and "HY" choose which disk an 'H'
		/// frame describes. "JustReceive" skips the first-byte parsing and runs only the event
		/// checks.
		/// </summary>
		public void SerialRead(System.IO.Ports.SerialPort serialPort, int Sequence, string Command)
		{
			string space = "[R] ";
			space = "";
			Debug = 0;
			RebuildProcess = "";
			// StarFail is set again in three cases only: a "**" request got no bytes, a '*' frame
			// is shorter than 23 characters, or an exception happens on an empty reply. If the
			// port is closed it stays false.
			Global.StarFail = false;
			int targetNumber = Sequence;

			if (serialPort.IsOpen)
			{
				// Reads only the bytes already buffered at this moment. A reply that has not fully
				// arrived is parsed as it stands.
				byte[] bytes_return = new byte[serialPort.BytesToRead];
				serialPort.Read(bytes_return, 0, bytes_return.Length);
				// ASCII decoding turns bytes above 0x7F into '?'. For that reason the binary
				// fields below (temperature, fan, capacities) are read from bytes_return and not
				// from this string.
				string originalString = System.Text.Encoding.ASCII.GetString(bytes_return);
				Global.TTest = originalString;

				// No answer to "**": the error is logged with code 214. Then only the first
				// matching entry that is not searching for a Pri or Sec disk is switched to SATA
				// with its COM port cleared. Entries waiting after an insertion stay on serial.
				if (Command == "**" && originalString.Length == 0)
				{
					Global.StarFail = true;
					Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "214", "RS232_NoRespond");

					for (int i = 0; i < Global.WannaConnectList.Count; i++)
					{
						if (Global.WannaConnectList[i].ReadSequence == Sequence
							&& !Global.WannaConnectList[i].SearchingPri
							&& !Global.WannaConnectList[i].SearchingSec)
						{
							Global.WannaConnectList[i].TransferMode = "SATA";
							Global.WannaConnectList[i].COMPort = "";
							Global.WannaConnectList[i].ObjectPort = null;
							return;
						}
					}

					return;
				}

				try
				{
					Global.GotNothing = false;
					// NUL characters are removed before trimming. Every reply, including one that
					// matches nothing, is added to CycleDataList under this serial number.
					string SerialNumber = Global.combine_hdd_info[Sequence].g_szSerailNumber.Replace("\0", "").Trim();
					Global.CycleDataList.Add(new ReceiveCycle { Data = originalString, SerialNumber = SerialNumber });

					// && binds tighter than ||, so "RebuildIsComplete" matches at any length. "DX"
					// or "DY" counts only if its first occurrence starts at index 0, 1 or 2 and
					// the reply is not 23 characters long. For example, "\r\nDX" matches (index
					// 2), but "abcDX" (index 3) does not.
					if (originalString.IndexOf("RebuildIsComplete") >= 0
						|| (originalString.IndexOf("DX") == 2 || originalString.IndexOf("DY") == 2
						|| originalString.IndexOf("DX") == 1 || originalString.IndexOf("DY") == 1
						|| originalString.IndexOf("DX") == 0 || originalString.IndexOf("DY") == 0)
						&& originalString.Length != 23)
					{
						// Removal and completion raise the buzzer flag; insertion below only asks
						// for a rescan.
						Global.BuzzerEvent = true;
						Global.NeedToScan = true;
						ShowMessage(originalString, Sequence);

						// A completion reply without "DX" or "DY" writes no log line here.
						// ShowMessage still reports it.
						if (originalString.IndexOf("DX") >= 0)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "210", "RS232_HDD_Remove : Pri Disk");
						}
						else if (originalString.IndexOf("DY") >= 0)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "210", "RS232_HDD_Remove : Sec Disk");
						}
					}
					else if ((originalString.IndexOf("IX") == 2 || originalString.IndexOf("IY") == 2
						|| originalString.IndexOf("IX") == 1 || originalString.IndexOf("IY") == 1
						|| originalString.IndexOf("IX") == 0 || originalString.IndexOf("IY") == 0)
						&& originalString.Length != 23)
					{
						Global.NeedToScan = true;
						ShowMessage(originalString, Sequence);

						if (originalString.IndexOf("IX") >= 0)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "211", "RS232_HDD_Insert : Pri Disk");
						}
						else if (originalString.IndexOf("IY") >= 0)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "211", "RS232_HDD_Insert : Sec Disk");
						}
					}
					else if (originalString.IndexOf("RXY") >= 0)
					{
						// The start is logged only once per rebuild: at 0% while IsRebuilding is
						// false. If the first progress seen is 37%, no start is logged, but
						// progress is still stored.
						if (Global.combine_hdd_info[Sequence].IsRebuilding == false
							&& Convert.ToInt32(originalString.Substring(originalString.IndexOf("RXY") + 3, 3)) == 0)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "215", "RS232_Rebuild_Start");
							Global.combine_hdd_info[Sequence].IsRebuilding = true;
						}

						Global.combine_hdd_info[Sequence].i_RAID_Rebuild = Convert.ToInt32(originalString.Substring(originalString.IndexOf("RXY") + 3, 3));
						Global.combine_hdd_info[Sequence].RAID_System_Status = space + "Rebuilding form Pri to Sec";
						// Must be set before ShowMessage, which appends RebuildProcess to its
						// progress line.
						RebuildProcess = Global.combine_hdd_info[Sequence].i_RAID_Rebuild + "%";

						ShowMessage(originalString, Sequence);

						// Uses the same 23-character exclusion as ShowMessage, so
						// status-frame-length replies are neither shown nor logged as progress.
						if (originalString.Length != 23)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "212", "RS232_Pri->Sec : "
								+ originalString.Substring(originalString.IndexOf("RXY") + 3, 3) + "%");
						}
					}
					else if (originalString.IndexOf("RYX") >= 0)
					{
						if (Global.combine_hdd_info[Sequence].IsRebuilding == false
							&& Convert.ToInt32(originalString.Substring(originalString.IndexOf("RYX") + 3, 3)) == 0)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "215", "RS232_Rebuild_Start");
							Global.combine_hdd_info[Sequence].IsRebuilding = true;
						}

						Global.combine_hdd_info[Sequence].i_RAID_Rebuild = Convert.ToInt32(originalString.Substring(originalString.IndexOf("RYX") + 3, 3));
						Global.combine_hdd_info[Sequence].RAID_System_Status = space + "Rebuilding form Sec to Pri";
						RebuildProcess = Global.combine_hdd_info[Sequence].i_RAID_Rebuild + "%";

						ShowMessage(originalString, Sequence);

						if (originalString.Length != 23)
						{
							Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "213", "RS232_Sec->Pri : "
								+ originalString.Substring(originalString.IndexOf("RYX") + 3, 3) + "%");
						}
					}
					else
					{
						// Detects the end of a rebuild. A '*' frame whose byte 7 is '%' sets the
						// status to "Normal". If a disk status still lacks "OK", both disks are
						// reset to OK, the finish is logged with code 216, and IsRebuilding is
						// cleared. If both already show "OK", IsRebuilding is left as it is.
						if (Global.combine_hdd_info[Sequence].IsRebuilding
							&& Global.combine_hdd_info[Sequence].RAID_System_Status.IndexOf("Normal") >= 0)
						{
							if (Global.combine_hdd_info[Sequence].Status_HDD1.IndexOf("OK") == -1
								|| Global.combine_hdd_info[Sequence].Status_HDD2.IndexOf("OK") == -1)
							{
								Global.combine_hdd_info[Sequence].i_RAID_Rebuild = 0;
								Global.combine_hdd_info[Sequence].Status_HDD1 = space + "OK";
								Global.combine_hdd_info[Sequence].Status_HDD2 = space + "OK";

								Sub_Log.WriteLog(Global.SATAllinfoList[Sequence].CodeName, Sequence, "216", "RS232_Rebuild_Finish");
								Global.combine_hdd_info[Sequence].IsRebuilding = false;
							}
						}

						// Marks that no event marker matched. The status frame parsing below still
						// runs.
						Global.GotNothing = true;
					}

					if (Command != "JustReceive")
					{
						Console.WriteLine(originalString);

						// With an empty reply (for any command other than "**") this index throws.
						// The catch then sets StarFail and switches the connection to SATA.
						char TheFirstChar = Convert.ToChar(bytes_return[0]);

						switch (TheFirstChar)
						{
							case 'D':
								Console.WriteLine("==DD==");
								break;
							case 'I':
								Console.WriteLine("==II==");
								break;
							case 'T':
								Debug = 1;
								int CountMinimumLength_T = 2;

								if (originalString.Length < CountMinimumLength_T)
								{
									return;
								}

								// The temperature is the raw byte value. A byte of 0x2D is shown
								// as "45".
								int temperatureValue = Convert.ToChar(bytes_return[1]);
								Global.combine_hdd_info[targetNumber].RAID_CurrentTemp = space + temperatureValue.ToString();
								break;
							case 'F':
								Debug = 2;
								int CountMinimumLength_F = 2;

								if (originalString.Length < CountMinimumLength_F)
								{
									return;
								}

								char fanSpeedValue = Convert.ToChar(bytes_return[1]);
								// The fan speed is 84375 divided by byte 1. For example, 75 gives
								// 1125 RPM. A zero byte throws DivideByZeroException, which ends
								// in the catch.
								int fanSpeedRpm = 84375 / fanSpeedValue;
								Global.combine_hdd_info[targetNumber].RAID_Fan_Speed_rpm = space + fanSpeedRpm.ToString() + " RPM";
								break;
							case 'S':
								Console.WriteLine("==SS==");
								break;
							case 'R':
								Debug = 3;
								// There is no length check before reading bytes 2 and 3, so a
								// frame shorter than 4 bytes throws into the catch. The two
								// characters are joined as text, so '4' and '5' become "45".
								char rebuildPercent = Convert.ToChar(bytes_return[2]);
								char rebuildPercentLow = Convert.ToChar(bytes_return[3]);
								Global.combine_hdd_info[targetNumber].RAID_Rebuild = space + string.Format("{0}{1}", rebuildPercent, rebuildPercentLow);
								break;
							case '*':
								Debug = 4;
								// The status frame uses fixed offsets: byte 1 is the system mode,
								// byte 2 the RAID mode, bytes 3 and 4 the X and Y disks, byte 7
								// the array state, and bytes 8 to 12 the rebuild details. A letter
								// not listed in a switch leaves the earlier value unchanged.
								int CountMinimumLength_Star = 23;

								if (originalString.Length < CountMinimumLength_Star)
								{
									Global.StarFail = true;
									return;
								}

								char valueOne = Convert.ToChar(bytes_return[1]);

								switch (valueOne)
								{
									case 'A':
										Debug = 5;
										Console.WriteLine("System Mode or Master/Slave Setting.");
										Console.WriteLine("This VALROREX is a SATA device.");
										Console.WriteLine("(For VALROREX 2200/2400 or RAID 57443/57223 and other new ARAIDs)");
										Global.combine_hdd_info[targetNumber].RAID_System_Mode = space + "This VALROREX is a SATA device. (For VALROREX 2200/2400 or RAID 57443/57223 and other new ARAIDs)";
										break;
									case 'M':
										Debug = 6;
										Console.WriteLine("System Mode or Master/Slave Setting.");
										Console.WriteLine("(For backward compatible with VALROREX 2000, 1500, 1010, M100.)");
										Console.WriteLine("This device is Master");
										Global.combine_hdd_info[targetNumber].RAID_System_Mode = space + "(For backward compatible with VALROREX 2000, 1500, 1010, M100.) This device is Master";
										break;
									case 'S':
										Debug = 7;
										Console.WriteLine("System Mode or Master/Slave Setting.");
										Console.WriteLine("(For backward compatible with VALROREX 2000, 1500, 1010, M100.)");
										Console.WriteLine("This device is Slave");
										Global.combine_hdd_info[targetNumber].RAID_System_Mode = space + "(For backward compatible with VALROREX 2000, 1500, 1010, M100.) This device is Slave";
										break;
								}

								char valueTwo = Convert.ToChar(bytes_return[2]);

								switch (valueTwo)
								{
									case 'A':
										Debug = 8;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("RAID 1, Mirror/SAFE(Default)");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "RAID 1, Mirror/SAFE(Default)";
										break;
									case 'J':
										Debug = 9;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("JBOD(Just a Bunch Of Drives, Drive Letters = C: and D: Capacity = X and Y respectively)");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "JBOD(Just a Bunch Of Drives, Drive Letters = C: and D: Capacity = X and Y respectively)";
										break;
									case 'B':
										Debug = 10;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("BIG(Big Drive mode, Drive Letter = C: Capacity = X + Y)");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "BIG(Big Drive mode, Drive Letter = C: Capacity = X + Y)";
										break;
									case 'Z':
										Debug = 11;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("RAID 0 (Drive Letter = C: Capacity = 2 x Smaller[X,Y])");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "RAID 0 (Drive Letter = C: Capacity = 2 x Smaller[X,Y])";
										break;
									case '3':
										Debug = 12;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("SAFE mode 33");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "SAFE mode 33";
										break;
									case '5':
										Debug = 13;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("SAFE mode 50");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "SAFE mode 50";
										break;
									case 'E':
										Debug = 14;
										Console.WriteLine("RAID Mode");
										Console.WriteLine("RAID 0 (For backward compatible with VALROREX 2000, 1500, 1010, M100)");
										Global.combine_hdd_info[targetNumber].RAID_Raid_Mode = space + "RAID 0 (For backward compatible with VALROREX 2000, 1500, 1010, M100)";
										break;
								}

								char valueThree = Convert.ToChar(bytes_return[3]);

								Debug = 15;

								// In these status bytes, '%' means failed or absent. A present
								// disk only rewrites its status if the previous status is still
								// unknown or already contains "OK", so a failed state stays until
								// something else resets it.
								if (!(valueThree == '%'))
								{
									// A byte that is neither '%' nor 'X' changes nothing.
									if (valueThree == 'X')
									{
										Debug = 16;
										Console.WriteLine("X-Port HDD Status");
										Console.WriteLine("HDD present");
										var M_Status_HDD1 = space + "OK - HDD present";

										if ((Global.combine_hdd_info[targetNumber].Status_HDD1 == null
											|| Global.combine_hdd_info[targetNumber].Status_HDD1.IndexOf("OK") >= 0)
											&& M_Status_HDD1.IndexOf("OK") >= 0)
										{
											Global.combine_hdd_info[targetNumber].Status_HDD1 = space + "OK - HDD present";
										}
									}
								}
								else
								{
									Debug = 17;
									Console.WriteLine("X-Port HDD Status");
									Console.WriteLine("HDD Fail or not present");
									Global.combine_hdd_info[targetNumber].Status_HDD1 = space + "OFF/Fail - HDD Fail or not present";
								}

								Debug = 18;
								char valueFour = Convert.ToChar(bytes_return[4]);

								if (!(valueFour == '%'))
								{
									if (valueFour == 'Y')
									{
										Debug = 19;
										Console.WriteLine("Y-Port HDD Status");
										Console.WriteLine("HDD present");
										var M_Status_HDD2 = space + "OK - HDD present";

										if ((Global.combine_hdd_info[targetNumber].Status_HDD2 == null ||
											Global.combine_hdd_info[targetNumber].Status_HDD2.IndexOf("OK") >= 0)
											&& M_Status_HDD2.IndexOf("OK") >= 0)
										{
											Global.combine_hdd_info[targetNumber].Status_HDD2 = space + "OK - HDD present";
										}
									}
								}
								else
								{
									Debug = 20;
									Console.WriteLine("Y-Port HDD Status");
									Console.WriteLine("HDD Fail or not present");
									Global.combine_hdd_info[targetNumber].Status_HDD2 = space + "OFF/Fail - HDD Fail or not present";
								}

								char valueSeven = Convert.ToChar(bytes_return[7]);

								switch (valueSeven)
								{
									// Array state '%' sets "Normal" and 100%, which the finish
									// detection in the no-marker branch above relies on.
									case '%':
										Debug = 21;
										Global.combine_hdd_info[targetNumber].RAID_System_Status = space + "Normal";
										Global.combine_hdd_info[targetNumber].RAID_Rebuild = "";
										Global.combine_hdd_info[targetNumber].i_RAID_Rebuild = 100;
										break;
									// Bytes 8 and 9 are the source and target port letters, and
									// bytes 10 to 12 are a three-digit percentage. "XY050" becomes
									// "Rebuilding from X to Y - 050%" with i_RAID_Rebuild 50.
									// Non-digit percentage bytes throw into the catch.
									case 'R':
										Debug = 22;
										char valueEight = Convert.ToChar(bytes_return[8]);
										char valueNine = Convert.ToChar(bytes_return[9]);

										string subDataString = System.Text.Encoding.UTF8.GetString(bytes_return, 10, 3);

										Global.combine_hdd_info[targetNumber].RAID_System_Status = space + string.Format("Rebuilding from {0} to {1} - {2}%", valueEight, valueNine, subDataString);
										Global.combine_hdd_info[targetNumber].RAID_Rebuild = space + string.Format("Rebuilding from {0} to {1} - {2}%", valueEight, valueNine, subDataString);
										Global.combine_hdd_info[targetNumber].i_RAID_Rebuild = Convert.ToInt32(subDataString);
										break;
									case 'S':
										Debug = 23;
										Global.combine_hdd_info[targetNumber].RAID_System_Status = space + "System Fail";
										break;
									case 'D':
										Debug = 24;
										Global.combine_hdd_info[targetNumber].RAID_System_Status = space + "Single Disk";
										break;
									case 'E':
										Debug = 25;
										Global.combine_hdd_info[targetNumber].RAID_System_Status = space + "Some Disk have Bad Sector";
										break;
								}
								break;
							case 'M':
								Debug = 26;
								// Needs at least 42 characters. The model name is bytes 1 to 26,
								// the firmware text is 12 bytes from byte 27, and the capacity
								// comes from bytes 35 to 40.
								int CountMinimumLength_M = 42;

								if (originalString.Length < CountMinimumLength_M)
								{
									return;
								}

								string subDataM = originalString.Substring(35, 6);
								string modelName = System.Text.Encoding.UTF8.GetString(bytes_return, 1, 26);
								string firmwareVersion = System.Text.Encoding.UTF8.GetString(bytes_return, 27, 12);

								Global.combine_hdd_info[targetNumber].RAID_Model_Name = space + modelName;
								Global.combine_hdd_info[targetNumber].RAID_Fireware_Version = space + firmwareVersion;

								byte b0 = bytes_return[35];
								uint b1 = bytes_return[36];
								uint b2 = bytes_return[37];
								uint b3 = bytes_return[38];
								uint b4 = bytes_return[39];
								uint b5 = bytes_return[40];

								// Bytes 37 to 40 form a big-endian 32-bit sector count. Bytes 35
								// and 36 add b0*256 + b1, and the uint cast keeps the low 32 bits.
								// For example, bytes 00 00 00 10 00 00 give 1048576 sectors.
								ulong bCapacity = (uint)((b0 << 8) + b1 + (b2 << 24) + (b3 << 16) + (b4 << 8) + b5);

								// Sectors are 512 bytes. The ulong arithmetic cannot overflow for
								// a 32-bit count. For 1048576 sectors this gives 524288 KB, 512 MB
								// and 0 GB.
								ulong bMBlock = ((bCapacity * 512) / 1024) / 1024 / 1024;
								ulong bKBlock = (bCapacity * 512) / 1024;
								ulong bMBlock2 = ((bCapacity * 512) / 1024) / 1024;
								ulong bGBlock = ((bCapacity * 512) / 1024) / 1024 / 1024;
								ulong bTBlock = ((bCapacity * 512) / 1024) / 1024 / 1024 / 1024;

								Debug = 27;

								// The first unit whose whole count is above 1 wins. 1048576
								// sectors shows "512 MB / 1048576", and exactly 1 TB gives TB = 1
								// and shows "1024 GB". If even KB is not above 1, the old capacity
								// text is kept.
								if (bTBlock > 1)
								{
									Global.combine_hdd_info[targetNumber].RAID_System_Capacity = space + string.Format("{0} TB / {1}", bTBlock, bCapacity);
								}
								else if (bGBlock > 1)
								{
									Global.combine_hdd_info[targetNumber].RAID_System_Capacity = space + string.Format("{0} GB / {1}", bGBlock, bCapacity);
								}
								else if (bMBlock2 > 1)
								{
									Global.combine_hdd_info[targetNumber].RAID_System_Capacity = space + string.Format("{0} MB / {1}", bMBlock2, bCapacity);
								}
								else if (bKBlock > 1)
								{
									Global.combine_hdd_info[targetNumber].RAID_System_Capacity = space + string.Format("{0} KB / {1}", bKBlock, bCapacity);
								}
								break;
							case 'H':
								Debug = 28;
								// Needs at least 35 characters. The frame alone does not say which
								// disk it describes. Command "HX" writes HDD1, "HY" writes HDD2,
								// and any other command ignores the frame.
								int CountMinimumLength_H = 35;

								if (originalString.Length < CountMinimumLength_H)
								{
									return;
								}

								string subCaseX = Command;

								switch (subCaseX)
								{
									case "HX":
										Debug = 29;

										// A '%' in byte 1 means no disk, so the model and capacity
										// are cleared.
										if (Convert.ToChar(bytes_return[1]) == '%')
										{
											Debug = 30;
											Global.combine_hdd_info[targetNumber].Model_HDD1 = space + "";
											Global.combine_hdd_info[targetNumber].Capacity_HDD1 = space + "";
										}
										else
										{
											Debug = 31;
											string originalStringSubstring = originalString.Substring(1, 26);
											Global.combine_hdd_info[targetNumber].Model_HDD1 = space + originalStringSubstring;

											byte h1 = bytes_return[27];
											uint h2 = bytes_return[28];
											uint h3 = bytes_return[29];
											uint h4 = bytes_return[30];
											uint h5 = bytes_return[31];
											uint h6 = bytes_return[32];

											// Same layout as the 'M' frame: bytes 27 and 28 add
											// h1*256 + h2, and bytes 29 to 32 are the big-endian
											// sector count, truncated to 32 bits.
											ulong hdd1capacity = (uint)((h1 << 8) + h2 + (h3 << 24) + (h4 << 16) + (h5 << 8) + h6);

											ulong _MBlock = ((hdd1capacity * 512) / 1024) / 1024 / 1024;
											ulong KBlock = (hdd1capacity * 512) / 1024;
											ulong MBlock = ((hdd1capacity * 512) / 1024) / 1024;
											ulong GBlock = ((hdd1capacity * 512) / 1024) / 1024 / 1024;
											ulong TBlock = ((hdd1capacity * 512) / 1024) / 1024 / 1024 / 1024;

											Debug = 32;

											// Same unit choice as for the system capacity: the
											// first unit above 1 is shown, then the raw sector
											// count.
											if (TBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD1 = space + string.Format("{0} TB / {1}", TBlock, hdd1capacity);
											}
											else if (GBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD1 = space + string.Format("{0} GB / {1}", GBlock, hdd1capacity);
											}
											else if (MBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD1 = space + string.Format("{0} MB / {1}", MBlock, hdd1capacity);
											}
											else if (KBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD1 = space + string.Format("{0} KB / {1}", KBlock, hdd1capacity);
											}
										}
										break;
									case "HY":
										Debug = 33;

										if (Convert.ToChar(bytes_return[1]) == '%')
										{
											Debug = 34;
											Global.combine_hdd_info[targetNumber].Model_HDD2 = space + "";
											Global.combine_hdd_info[targetNumber].Capacity_HDD2 = space + "";
										}
										else
										{
											Debug = 35;
											string originalStringSubstring = originalString.Substring(1, 26);
											Global.combine_hdd_info[targetNumber].Model_HDD2 = space + originalStringSubstring;

											// Bytes 27 to 32 hold the Sec disk's capacity in the
											// same layout as for HX.
											byte h1 = bytes_return[27];
											uint h2 = bytes_return[28];
											uint h3 = bytes_return[29];
											uint h4 = bytes_return[30];
											uint h5 = bytes_return[31];
											uint h6 = bytes_return[32];

											ulong hdd2Capacity = (uint)((h1 << 8) + h2 + (h3 << 24) + (h4 << 16) + (h5 << 8) + h6);

											ulong _MBlock = ((hdd2Capacity * 512) / 1024) / 1024 / 1024;
											ulong KBlock = (hdd2Capacity * 512) / 1024;
											ulong MBlock = ((hdd2Capacity * 512) / 1024) / 1024;
											ulong GBlock = ((hdd2Capacity * 512) / 1024) / 1024 / 1024;
											ulong TBlock = ((hdd2Capacity * 512) / 1024) / 1024 / 1024 / 1024;

											Debug = 36;

											// Uses the same unit selection as for HDD1.
											if (TBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD2 = space + string.Format("{0} TB / {1}", TBlock, hdd2Capacity);
											}
											else if (GBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD2 = space + string.Format("{0} GB / {1}", GBlock, hdd2Capacity);
											}
											else if (MBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD2 = space + string.Format("{0} MB / {1}", MBlock, hdd2Capacity);
											}
											else if (KBlock > 1)
											{
												Global.combine_hdd_info[targetNumber].Capacity_HDD2 = space + string.Format("{0} KB / {1}", KBlock, hdd2Capacity);
											}
										}
										break;
								}
								break;
							// Lowercase 'f' and 't' frames are only echoed to the console and
							// change no stored status.
							case 'f':
								Console.WriteLine("FF");
								break;
							case 't':
								Console.WriteLine("TT");
								break;
						}
					}
				}
				catch (Exception)
				{
					// Any exception in the try block lands here, including ones thrown in
					// ShowMessage, logging or mail. StarFail is set only when the reply was empty.
					if (originalString == "")
					{
						Global.StarFail = true;
					}

					// Unlike the "**" no-answer path, this resets every entry for the device,
					// including ones flagged as searching for a disk.
					for (int i = 0; i < Global.WannaConnectList.Count; i++)
					{
						if (Sequence == Global.WannaConnectList[i].ReadSequence)
						{
							Global.WannaConnectList[i].COMPort = "";
							Global.WannaConnectList[i].ObjectPort = null;
							Global.WannaConnectList[i].TransferMode = "SATA";
						}
					}
				}
			}
		}
	}
}
