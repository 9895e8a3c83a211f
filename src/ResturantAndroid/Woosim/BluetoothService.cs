/*
 * Prints restaurant receipts on a Bluetooth printer and receives the printer's replies. Each print
 * method connects over RFCOMM and lays the receipt out as fixed-width text rows: 36 characters for
 * the 8 cm layout and 24 for the 57 mm one. It turns each row into printer commands through
 * FarsiPrint, buffers them in a MemoryStream, sends the whole buffer in one write and then
 * disconnects. While connected, a background reader raises RecvMessage for every chunk read.
 * Separately, processData queues bytes, and a parser task splits them into MSR or unknown
 * messages, which it also raises through RecvMessage.
 */
using Android.Bluetooth;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ResturantAndroid.Woosim
{
    class BluetoothService
    {

        /// <summary>
        /// Both streams come from the socket in connectBTDevice and are closed in disconnBTDevice;
        /// the write methods need a live connection first.
        /// </summary>
        public Stream outStream;
        public Stream inStream;
        private BluetoothSocket btSocket;
        CustomQueue que;
        Thread thread2;
        BluetoothDevice btDevice;

        private Task ThreadPhaser;

        public event EventHandler<BTMessage> RecvMessage;
        private static readonly string TAG = "BluetoothService";
        /// <summary>
        /// Type codes for BTMessage. ReadThread tags every raw read with Throughout_Type.
        /// </summary>
        public static int Throughout_Type = 0;
        public static int MSR_Response_Type = 1;
        public static int Status_Response_Type = 2;
        public static int UnKnown_Response_Type = 3;
        /// <summary>
        /// Static, so all instances share one source. Each successful connect replaces it, and
        /// disconnBTDevice cancels the current one to stop the reader.
        /// </summary>
        static CancellationTokenSource cts;


        public int type { get; set; }
        public int length { get; set; }
        public byte[] data { get; set; }
        /// <summary>
        /// Fire-and-forget: the caller can't await the print. The method returns quietly if the
        /// connection fails, and any exception during layout or sending only triggers a disconnect.
        /// </summary>
        public async void print8cm(BluetoothDevice btDevice, string comname, string tim, string ta, string FactorNum, string MizName, string userName, string tel, string service1, string maliat, string price, string takh,
             string[] Code,
             string[] Name,
             string[] NameT,
             string[] Ted,
             string[] SPrice, string PDAShowPrice, string PrintPSalon)
        {

            var isConnected = await connectBTDevice(btDevice);
            if (!isConnected)
                return;

            MemoryStream ms = new MemoryStream(1024);
            try
            {
                // Sized for the fullest layout: 8 header rows, one row per item, a separator, up
                // to five total rows, a closing separator and the phone row.
                string[] prtxt = new string[16 + Code.Length];
                prtxt[0] = comname;
                prtxt[1] = tim + "                  " + ta;
                prtxt[2] = "------------------------------------";
                string tmp2 = "فاکتور:";
                // setSpaceW pads the gap so the row fills 36 characters. For example, a
                // 7-character label, FactorNum "120" and MizName "5" give 36-(7+3+1)=25 spaces.
                // When the values are too long, the count goes negative and no padding is added.
                tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + FactorNum.Length + MizName.Length));
                prtxt[3] = FactorNum + tmp2 + MizName;
                prtxt[4] = "سرمیهماندار: " + userName;
                prtxt[5] = "------------------------------------";
                string tmp11 = "نام کالا";
                string tmp22 = "تعداد";
                string tmp25 = "فی";
                string tmp26 = "قیمت کل";
                // Each column title is cut to its width and padded, giving 16+6+7+7 = 36
                // characters.
                int len = tmp11.Length; if (len > 15) len = 15;
                tmp2 = tmp11.Substring(0, len) + setSpaceW(16 - len);
                len = tmp22.Length; if (len > 5) len = 5;
                tmp2 = tmp2 + tmp22.Substring(0, len) + setSpaceW(6 - len);
                len = tmp25.Length; if (len > 6) len = 6;
                tmp2 = tmp2 + tmp25.Substring(0, len) + setSpaceW(7 - len);
                len = tmp26.Length; if (len > 7) len = 7;
                tmp2 = tmp2 + tmp26.Substring(0, len) + setSpaceW(7 - len);
                prtxt[6] = tmp2;
                prtxt[7] = "------------------------------------";
                Int64 jam = 0;
                int tmpFi;
                int tmpVal = 8;
                for (int i = 0; i < Code.Length; i++)
                {
                    tmp2 = Name[i];
                    // A non-empty NameT is appended to the item name with a dash before both are
                    // cut to 15 characters.
                    if (NameT[i] != "") tmp2 = tmp2 + "-" + NameT[i];
                    len = tmp2.Length; if (len > 15) len = 15;
                    tmp2 = tmp2.Substring(0, len) + setSpaceW(16 - len);
                    len = SPrice[i].Length; if (len > 7) len = 7;
                    tmp2 = tmp2 + SPrice[i].Substring(0, len) + setSpaceW(7 - len);
                    // The unit price is the line total divided by the count. For example, SPrice
                    // "150000" and Ted "3" give 50000. It falls back to 0 when either field is
                    // empty.
                    if (Ted[i] != "" & SPrice[i] != "")
                        tmpFi = (int)(Convert.ToInt64(SPrice[i]) / Convert.ToInt32(Ted[i]));
                    else
                        tmpFi = 0;
                    tmp25 = tmpFi.ToString();
                    len = tmp25.Length; if (len > 6) len = 6;
                    tmp2 = tmp2 + tmp25.Substring(0, len) + setSpaceW(7 - len);
                    len = Ted[i].Length; if (len > 5) len = 5;
                    tmp2 = tmp2 + Ted[i].Substring(0, len) + setSpaceW(6 - len);
                    prtxt[tmpVal] = tmp2;
                    // jam sums only the line totals. The grand total printed below is the price
                    // argument, not this sum.
                    if (SPrice[i] != "") jam = jam + Convert.ToInt64(SPrice[i]);
                    tmpVal++;
                }
                prtxt[tmpVal] = "------------------------------------";
                tmpVal++;
                bool tt = false;
                // The subtotal row appears only when PrintPSalon is "1".
                if (PrintPSalon == "1")
                {
                    tmp2 = "جمع:";
                    tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + jam.ToString().Length));
                    prtxt[tmpVal] = tmp2 + jam.ToString();
                    tt = true;
                    tmpVal++;
                }

                tmp2 = "تخفیف:";
                tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + takh.Length));
                prtxt[tmpVal] = tmp2 + takh;
                // tt is set by every total row, so the closing separator is always written.
                tt = true;
                tmpVal++;

                tmp2 = "سرویس:";
                tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + service1.Length));
                prtxt[tmpVal] = tmp2 + service1;
                tt = true;
                tmpVal++;

                tmp2 = "مالیات:";
                tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + maliat.Length));
                prtxt[tmpVal] = tmp2 + maliat;
                tt = true;
                tmpVal++;

                tmp2 = "جمع کل:";
                tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + price.Length));
                prtxt[tmpVal] = tmp2 + price;
                tt = true;
                tmpVal++;

                if (tt == true)
                {
                    prtxt[tmpVal] = "------------------------------------";
                    tmpVal++;
                }

                tmp2 = "تلفن:";
                tmp2 = tmp2 + setSpaceW(36 - (tmp2.Length + tel.Length));
                // The phone number goes before the padded label, the same order the invoice row
                // uses.
                prtxt[tmpVal] = tel + tmp2;

                FarsiPrint fp = new FarsiPrint();
                int fontx, fonty;
                fontx = 1;
                fonty = 1;

                // Every row re-initialises the Farsi printer state and sets the style before its
                // text, then feeds one line, so each row is self-contained in the buffer.
                for (int i = 0; i < prtxt.Length; i++)
                {
                    WriteMemoryStream(ms, fp.initializeFarsiPrint());
                    WriteMemoryStream(ms, fp.SetStyle(false, false, false, fontx, fonty, 2));
                    WriteMemoryStream(ms, fp.AppendFarsiTextToBuffer(prtxt[i]));
                    WriteMemoryStream(ms, fp.FeedLines(1));
                }

                WriteMemoryStream(ms, fp.FeedLines(2));
                // The printData command comes last; the whole buffer is sent with a single write
                // and the connection is closed right after.
                WriteMemoryStream(ms, Cmd.WoosimCmd.printData());
                await WriteComm(ms.ToArray());
                disconnBTDevice();

            }
            catch (Exception e)
            {
                disconnBTDevice();
            }


        }
        /// <summary>
        /// Same flow as print8cm, but with 24-character rows, no unit-price column, and truncation
        /// of the host and phone rows to 23 characters.
        /// </summary>
        public async void print57mm(BluetoothDevice btDevice, string comname, string tim, string ta, string FactorNum, string MizName, string userName, string tel, string service1, string maliat, string price, string takh,
              string[] Code,
              string[] Name,
              string[] NameT,
              string[] Ted,
              string[] SPrice, string PDAShowPrice, string PrintPSalon)
        {
            var isConnected = await connectBTDevice(btDevice);
            if (!isConnected)
                return;

            MemoryStream ms = new MemoryStream(1024);
            try
            {
                string[] prtxt = new string[16 + Code.Length];
                prtxt[0] = comname;
                prtxt[1] = tim + "      " + ta;
                prtxt[2] = "------------------------";
                string tmp2 = "فاکتور:";
                tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + FactorNum.Length + MizName.Length));
                prtxt[3] = FactorNum + tmp2 + MizName;
                int len;
                // The host label and name are cut to 23 characters so the row fits the narrow
                // paper.
                len = ("میهماندار: " + userName).Length; if (len > 23) len = 23;
                prtxt[4] = ("میهماندار: " + userName).Substring(0, len);
                prtxt[5] = "------------------------";
                string tmp11 = "نام کالا";
                string tmp22 = "تعداد";
                string tmp26 = "قیمت کل";
                len = tmp11.Length; if (len > 10) len = 10;
                tmp2 = tmp11.Substring(0, len) + setSpaceW(11 - len);
                len = tmp22.Length; if (len > 5) len = 5;
                tmp2 = tmp2 + tmp22.Substring(0, len) + setSpaceW(6 - len);
                len = tmp26.Length; if (len > 7) len = 7;
                tmp2 = tmp2 + tmp26.Substring(0, len) + setSpaceW(7 - len);
                prtxt[6] = tmp2;
                prtxt[7] = "------------------------";
                Int64 jam = 0;
                int tmpVal = 8;
                for (int i = 0; i < Code.Length; i++)
                {
                    tmp2 = Name[i];
                    if (NameT[i] != "") tmp2 = tmp2 + "-" + NameT[i];
                    // Item row widths: name 13, line total 7, count 4, for 24 characters in total.
                    len = tmp2.Length; if (len > 12) len = 12;
                    tmp2 = tmp2.Substring(0, len) + setSpaceW(13 - len);
                    len = SPrice[i].Length; if (len > 7) len = 7;
                    tmp2 = tmp2 + SPrice[i].Substring(0, len) + setSpaceW(7 - len);
                    len = Ted[i].Length; if (len > 3) len = 3;
                    tmp2 = tmp2 + Ted[i].Substring(0, len) + setSpaceW(4 - len);
                    prtxt[tmpVal] = tmp2;
                    if (SPrice[i] != "") jam = jam + Convert.ToInt64(SPrice[i]);
                    tmpVal++;
                }
                prtxt[tmpVal] = "------------------------";
                tmpVal++;
                bool tt = false;
                if (PrintPSalon == "1")
                {
                    tmp2 = "جمع:";
                    tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + jam.ToString().Length));
                    prtxt[tmpVal] = tmp2 + jam.ToString();
                    tt = true;
                    tmpVal++;
                }
                tmp2 = "تخفیف:";
                tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + takh.Length));
                prtxt[tmpVal] = tmp2 + takh;
                tt = true;
                tmpVal++;

                tmp2 = "سرویس:";
                tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + service1.Length));
                prtxt[tmpVal] = tmp2 + service1;
                tt = true;
                tmpVal++;

                tmp2 = "مالیات:";
                tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + maliat.Length));
                prtxt[tmpVal] = tmp2 + maliat;
                tt = true;
                tmpVal++;

                tmp2 = "جمع کل:";
                tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + price.Length));
                prtxt[tmpVal] = tmp2 + price;
                tt = true;
                tmpVal++;

                if (tt == true)
                {
                    prtxt[tmpVal] = "------------------------";
                    tmpVal++;
                }

                tmp2 = "تلفن:";
                tmp2 = tmp2 + setSpaceW(24 - (tmp2.Length + tel.Length));
                // Cut to 23 characters after padding, so a long phone number can't overflow the
                // row.
                len = (tel + tmp2).Length; if (len > 23) len = 23;
                prtxt[tmpVal] = (tel + tmp2).Substring(0, len);

                FarsiPrint fp = new FarsiPrint();

                int fontx, fonty;
                fontx = 1;
                fonty = 1;


                for (int i = 0; i < prtxt.Length; i++)
                {
                    WriteMemoryStream(ms, fp.initializeFarsiPrint());
                    WriteMemoryStream(ms, fp.SetStyle(false, false, false, fontx, fonty, 2));
                    WriteMemoryStream(ms, fp.AppendFarsiTextToBuffer(prtxt[i]));
                    WriteMemoryStream(ms, fp.FeedLines(1));
                }

                WriteMemoryStream(ms, fp.FeedLines(2));
                WriteMemoryStream(ms, Cmd.WoosimCmd.printData());
                await WriteComm(ms.ToArray());
                disconnBTDevice();
            }
            catch (Exception e)
            {
                disconnBTDevice();
            }


        }
        /// <summary>
        /// Connects with the standard Serial Port Profile UUID on a new insecure RFCOMM socket,
        /// which replaces btSocket. Connect blocks until it succeeds or throws; an IOException
        /// gives false. On success it takes the streams, creates a new cancellation source and
        /// starts the reader thread.
        /// </summary>
        public async Task<bool> connectBTDevice(BluetoothDevice btDevice)
        {
            Java.Util.UUID applicationUUID = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");
            btSocket = btDevice.CreateInsecureRfcommSocketToServiceRecord(applicationUUID);
            if (btSocket.IsConnected)
                btSocket.Close();

            try
            {
                btSocket.Connect();
            }
            catch (Java.IO.IOException)
            {
                return false;
            }

            if (btSocket.IsConnected)
            {
                outStream = btSocket.OutputStream;
                inStream = btSocket.InputStream;

                cts = new CancellationTokenSource();
                Thread Th = new Thread(() => ReadThread(this, inStream));
                Th.Start();// The thread to read data

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads into a new 1024-byte buffer on each pass and raises RecvMessage with the whole
        /// buffer; length gives how many bytes are valid. Cancelling closes the stream through the
        /// registration, so a blocked read is released, and Wait throws OperationCanceledException.
        /// The loop condition then ends the thread.
        /// </summary>
        protected static async void ReadThread(BluetoothService service, System.IO.Stream stm)
        {
            while (!cts.IsCancellationRequested)
            {
                try
                {

                    byte[] buffer = new byte[1024];
                    Task<int> bytesRead =
                      stm.ReadAsync(buffer, 0, 1024);
                    using (cts.Token.Register(() => stm.Close()))
                    {
                        bytesRead.Wait(cts.Token);
                        int readBytes = await bytesRead;
                        if (readBytes <= 0)
                            break; // the end of the stream: the printer has closed the connection
                        service.RecvMessage?.Invoke(service, new BTMessage { type = Throughout_Type, length = readBytes, data = buffer });
                    }
                }

                catch (OperationCanceledException ccc)
                {
                    var aaa = Int32.MaxValue.ToString();
                }
                catch (System.Exception ex)
                {
                    var bb = ex.ToString();
                    break; // the connection has failed: a read again fails at once
                }
            }
        }
        /// <summary>
        /// Needs a prior successful connect, since cts and the streams are only set there. It
        /// cancels the reader before closing the streams and the socket. Errors while closing are
        /// swallowed, and the result is always true.
        /// </summary>
        public bool disconnBTDevice()
        {
            cts.Cancel();
            try
            {
                inStream.Close();
                inStream.Dispose();
                outStream.Close();
                outStream.Dispose();
                btSocket.Close();
                btSocket.Dispose();
            }
            catch (Java.Lang.Exception ex)
            {
                var vv = ex.ToString();
            }
            catch (System.Exception ex)
            {
                var vv = ex.ToString();
            }

            return true;
        }
        public void WriteComm(byte data)
        {
            // The write runs on the thread pool and isn't awaited, so callers can't tell when the
            // byte has gone out.
            Task task = Task.Run(() => outStream.WriteByte(data));
        }
        public async Task WriteComm(byte[] data)
        {
            await outStream.WriteAsync(data, 0, data.Length);
        }
        /// <summary>
        /// Called with received bytes. The lock guards both the lazily created queue, built with
        /// 50, and the single parser task, which starts only if none is running. Bytes that arrive
        /// while the task runs are just enqueued for it.
        /// </summary>
        public void processData(byte[] data, int dataLength)
        {
            lock (this)
            {
                if (que == null)
                {
                    que = new CustomQueue(50);
                }

                que.EnQueue(data, dataLength);

                if (ThreadPhaser == null)
                {
                    ThreadPhaser = new Task(() => PhaserThread(this));
                    ThreadPhaser.Start();
                }
            }
        }
        private async void PhaserThread(BluetoothService service)
        {
            while (true)
            {
                lock (service)
                {
                    // Seeing the queue empty and ending are one step under the lock processData enqueues in: no data is left unparsed.
                    if (service.que.isEmpty())
                    {
                        service.ThreadPhaser = null;
                        break;
                    }
                }
                // The first byte of a message is taken outside the lock. The 100 ms delay gives
                // the rest of the message time to arrive before the following bytes are read.
                byte getMethod = service.que.DeQueue();
                await Task.Delay(100);
                switch (getMethod)
                {
                    // A 0x02 followed by a byte from 0x43 to 0x47 starts an MSR message. Any other
                    // second byte is passed on, together with 0x02, as unknown data.
                    case 0x02:
                        {
                            byte byteMsrVal2 = service.que.DeQueue();
                            if (byteMsrVal2 >= 0x43 && byteMsrVal2 <= 0x47)
                            {
                                service.phasingMSRdata(byteMsrVal2);
                            }
                            else
                            {
                                byte[] val1 = new byte[2];
                                val1[0] = getMethod;
                                val1[1] = byteMsrVal2;
                                service.passingUnKownData(val1);
                            }
                        }
                        break;
                    case 0x1B:
                        {
                            byte[] val1 = new byte[1];
                            val1[0] = getMethod;
                            service.passingUnKownData(val1);
                        }
                        break;
                    // A zero byte is dropped with no event.
                    case 0x00:
                        {
                            break;
                        }
                    default:
                        {
                            byte[] val1 = new byte[1];
                            val1[0] = getMethod;
                            service.passingUnKownData(val1);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the message as 0x02, the second byte, then every byte still queued, as reported
        /// by getUseSpace. With 5 bytes queued, that makes a 7-byte message. The queue is drained
        /// by this step.
        /// </summary>
        private void phasingMSRdata(byte valData)
        {
            byte[] val2 = { 0x02, valData };

            byte[] val1 = new byte[2 + que.getUseSpace()];
            Buffer.BlockCopy(val2, 0, val1, 0, 2);
            byte[] val3 = que.DeQueue(que.getUseSpace());
            Buffer.BlockCopy(val3, 0, val1, 2, val3.Length);
            RecvMessage.Invoke(this, new BTMessage { type = BTMessage.MSR_Response_Type, length = val1.Length, data = val1 });
        }
        /// <summary>
        /// Same layout as phasingMSRdata: the bytes already read, then everything left in the
        /// queue, sent with the unknown-response type.
        /// </summary>
        private void passingUnKownData(byte[] val1)
        {
            byte[] val2 = new byte[val1.Length + que.getUseSpace()];
            Buffer.BlockCopy(val1, 0, val2, 0, val1.Length);
            byte[] val3 = que.DeQueue(que.getUseSpace());
            Buffer.BlockCopy(val3, 0, val2, val1.Length, val3.Length);
            RecvMessage.Invoke(this, new BTMessage { type = BTMessage.UnKnown_Response_Type, length = val2.Length, data = val2 });
        }
        /// <summary>
        /// Appends one command's bytes to the receipt buffer. The print methods call it in the
        /// order the printer must receive the commands.
        /// </summary>
        private async void WriteMemoryStream(MemoryStream stream, byte[] data)
        {
            await stream.WriteAsync(data, 0, data.Length);
        }
        /// <summary>
        /// Returns len spaces; zero or a negative len gives an empty string, which the layout code
        /// relies on when values overflow their column.
        /// </summary>
        public string setSpaceW(int len)
        {
            string tmp = "";
            for (int i = 0; i < len; i++)
            {
                tmp = tmp + " ";
            }
            return tmp;
        }
    }
}
