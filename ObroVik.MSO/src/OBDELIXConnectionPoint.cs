namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
	///		HRESULT values returned by the connection point.
	/// </summary>
	internal class hResults 
	{
		public const int S_OK			= 0;
		public const int S_FALSE		= 1;
	}

	/// <summary>
	///		Generic source of events implementation.
	/// </summary>
	internal class ConnectionPoint : IEnumerable, UCOMIConnectionPoint, UCOMIEnumConnections
	{
		private UCOMIConnectionPointContainer container;
		// The unique identifier associated with the Connection Point
		private Guid sinkID;
		// The sink factory, unique for each events
		private ConnectionFactory factory;
		// The connections "table"
		private TaggedObjectList connections = new TaggedObjectList();
		/// <summary>
		/// This is a single shared cursor, because EnumConnections and Clone both return this
		/// object and so every enumerator moves it.
		/// </summary>
		private int enumIndex = -1;

		// Constructor
		// Creation of a connection point from the associated container, the unique id and the factory
		public ConnectionPoint(UCOMIConnectionPointContainer cpcontainer, Guid id, 
			ConnectionFactory fct)
		{
			container = cpcontainer;
			sinkID = id;
			factory = fct;
		}

		#region IEnumerable
		public IEnumerator GetEnumerator()
		{
			return connections.GetEnumerator();
		}
		#endregion

		#region UCOMIConnectionPoint
		// Adds a connection into the internal list
		public void Advise(object theSink, out int cookie)
		{
			Connection c = factory.InitConnection(theSink);
			// Unadvise looks the entry up by cookie.ToString(), so this key must equal the
			// cookie's decimal text.
			connections.Add(c, c.ToString());
			cookie = c.data.dwCookie;
		}
		
		// Get an enumerator for the connections
		public void EnumConnections(out UCOMIEnumConnections cl)
		{
			cl = this;
		}

		// Returns the identifier of the associated sink
		public void GetConnectionInterface(out Guid sinkGuid)
		{
			sinkGuid = sinkID;
		}
		
		// Returns the connection point container
		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer cp)
		{
			cp = container;
		}

		// Removes the associated connection into the list
		public void Unadvise(int cookie)
		{
			// An unknown cookie is ignored without an error.
			Connection c = connections.FindItem(cookie.ToString()) as Connection;
			if (c != null)
				connections.Remove(c);
		}
		#endregion

		#region UCOMIEnumConnections
		public void Clone(out UCOMIEnumConnections cps)
		{
			cps = this;
		}

		/// <summary>
		/// Either all celt items are fetched or none; S_OK is returned when all are, else S_FALSE. For example,
		/// with 3 connections and the cursor at -1, celt 3 fetches 3, but celt 4 fetches 0.
		/// </summary>
		public int Next(int celt, CONNECTDATA[] rgelt, out int pceltFetched)
		{
			pceltFetched = 0;
			if (enumIndex + celt < connections.Count)
			{
				for (int i=0; i < celt; ++i)
				{
					enumIndex++;
					rgelt.SetValue(((Connection) ((TagAndObject) connections[enumIndex]).Cargo).data, pceltFetched);
					pceltFetched++;
				}
			}
			return(pceltFetched == celt ? hResults.S_OK : hResults.S_FALSE);
		}

		public void Reset()
		{
			enumIndex = -1;
		}

		public int Skip(int i)
		{
			// A skip that would go past the end is ignored, not clamped, and still returns S_OK.
			if (enumIndex + i <= connections.Count)
			{
				enumIndex += i;
			}
			return(hResults.S_OK);
		}
		#endregion

	}
}
