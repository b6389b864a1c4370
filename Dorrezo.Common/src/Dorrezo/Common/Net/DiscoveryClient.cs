using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Dorrezo.Common.Net
{
	/// <summary>How a discovery request names the servers it looks for.</summary>
	public enum DiscoveryMethod
	{
		/// <summary>Every server answers with its host name; none is left out by name.</summary>
		NameExcludeMask
	}

	/// <summary>A server that answered a discovery request.</summary>
	public class DiscoveryEndPoint
	{
		public DiscoveryEndPoint(string hostname, IPEndPoint endPoint)
		{
			Hostname = hostname;
			EndPoint = endPoint;
		}

		/// <summary>The host name the server sent back (its address where it sent none).</summary>
		public string Hostname { get; private set; }

		/// <summary>The address the answer came from.</summary>
		public IPEndPoint EndPoint { get; private set; }

		public override string ToString()
		{
			return Hostname;
		}
	}

	/// <summary>
	/// Finds servers on the local network: sends one UDP request to the given end point (to the
	/// broadcast address where the end point names no address) and collects the answers that come
	/// in before the timeout. Each answer holds the server's host name as text.
	/// </summary>
	public class DiscoveryClient
	{
		/// <summary>The request a server answers.</summary>
		public const string Request = "DORREZO_DISCOVERY";

		/// <summary>Milliseconds to wait for answers.</summary>
		public int Timeout { get; set; }

		/// <summary>Stop at the first answer instead of collecting until the timeout.</summary>
		public bool TakeFirstResponse { get; set; }

		public DiscoveryMethod DiscoveryMethod { get; set; }

		/// <summary>Where the request goes; null asks nobody.</summary>
		public IPEndPoint IPEndPoint { get; set; }

		public DiscoveryEndPoint[] Discover()
		{
			List<DiscoveryEndPoint> found = new List<DiscoveryEndPoint>();
			if (IPEndPoint == null)
				return found.ToArray();

			IPEndPoint target = IPEndPoint.Address.Equals(IPAddress.Any)
				? new IPEndPoint(IPAddress.Broadcast, IPEndPoint.Port)
				: IPEndPoint;

			using (UdpClient udp = new UdpClient())
			{
				udp.EnableBroadcast = true;
				byte[] request = Encoding.UTF8.GetBytes(Request);
				udp.Send(request, request.Length, target);

				DateTime end = DateTime.Now.AddMilliseconds(Math.Max(0, Timeout));
				while (true)
				{
					int left = (int)(end - DateTime.Now).TotalMilliseconds;
					if (left <= 0)
						break;
					udp.Client.ReceiveTimeout = left;

					IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
					byte[] answer;
					try
					{
						answer = udp.Receive(ref from);
					}
					catch (SocketException)
					{
						break;
					}

					string hostname = Encoding.UTF8.GetString(answer).Trim();
					if (hostname.Length == 0)
						hostname = from.Address.ToString();
					if (!found.Exists(f => string.Equals(f.Hostname, hostname, StringComparison.OrdinalIgnoreCase)))
						found.Add(new DiscoveryEndPoint(hostname, from));
					if (TakeFirstResponse)
						break;
				}
			}
			return found.ToArray();
		}
	}
}
