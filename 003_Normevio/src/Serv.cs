// The PC end of the link to the fiscal device (ECR): the device connects to the PC over TCP, FPTcpServ accepts it and
// TCP_Serial carries Normevio.FP's and BankComm.Bank's frames over the accepted socket like a serial port.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Serv
{
	public class FPTcpServ
	{
		public delegate void TcpServerEventDlgt(object sender, Socket socket);
		public event TcpServerEventDlgt Connected;

		private TcpListener listener = null;

		public void Start(int port)
		{
			listener = new TcpListener(IPAddress.Any, port);
			listener.Start();
			Thread t = new Thread(Accept);
			t.IsBackground = true;
			t.Start(listener);
		}

		public void Stop()
		{
			if (listener != null) listener.Stop();
			listener = null;
		}

		private void Accept(object l)
		{
			TcpListener lst = (TcpListener)l;
			try
			{
				while (true)
				{
					Socket s = lst.AcceptSocket();
					// A device may connect before the caller has subscribed.
					while (Connected == null && listener == lst) Thread.Sleep(50);
					TcpServerEventDlgt h = Connected;
					if (h != null) h(this, s);
					else s.Close();
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}
	}

	public class TCP_Serial
	{
		private Socket socket;

		public TCP_Serial(Socket s)
		{
			socket = s;
		}

		public int ReadTimeout
		{
			get { return socket.ReceiveTimeout; }
			set { socket.ReceiveTimeout = value; }
		}

		public int WriteTimeout
		{
			get { return socket.SendTimeout; }
			set { socket.SendTimeout = value; }
		}

		public bool IsOpen { get { return socket.Connected; } }

		public void Write(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = socket.Send(buffer, offset, count, SocketFlags.None);
				offset += n;
				count -= n;
			}
		}

		// Reads count bytes, waiting up to ReadTimeout for each part; a closed link throws.
		public void Read(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = socket.Receive(buffer, offset, count, SocketFlags.None);
				if (n == 0) throw new System.IO.IOException("The device closed the connection");
				offset += n;
				count -= n;
			}
		}

		public void Close()
		{
			socket.Close();
		}
	}
}
