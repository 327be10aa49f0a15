/*
 * Exposes a native geometry settings block, taken from KsPI.GeoInstance, through one lazily
 * created static wrapper. Pi and Eps read and write the block's raw memory directly, while the
 * angle conversions pass the same pointer to KsPI. Dispose hands the pointer to KsPI.delete and
 * clears the static field, so a later Geo access builds a new wrapper.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace TalnoVo
{
	public class KsGeo : IDisposable
	{
		static private KsGeo s_pgeo;
		static public KsGeo Geo
		{
			get
			{
				// The instance is created on first access and the same one is returned on every
				// later call until it is disposed.
				if (s_pgeo == null)
					s_pgeo = new KsGeo();
				return s_pgeo;
			}
		}
		/// <summary>
		/// Native block holding two doubles: Pi at byte 0 and Eps at byte 8.
		/// </summary>
		private unsafe KsnGeo *m_pgeo;
		~KsGeo()
		{
			Dispose(false);
		}
		private unsafe KsGeo()
		{
			m_pgeo = KsPI.GeoInstance;
		}
		unsafe void DestroyNative()
		{
			KsPI.delete(this.m_pgeo);
		}
		unsafe void FinalizeNative()
		{
			KsPI.delete(this.m_pgeo);
		}

		public unsafe double Pi
		{
			get
			{
				return *(double *)m_pgeo;
			}
			set
			{
				*(double *)m_pgeo = value;
			}
		}

		public unsafe double Eps
		{
			get
			{
				return *(double *)((byte *)m_pgeo + 8);
			}
			set
			{
				*(double *)((byte *)m_pgeo + 8) = value;
			}
		}

		public unsafe double RadToDeg(double rRad)
		{
			return KsPI.GeoRadToDeg(m_pgeo, rRad);
		}

		public unsafe double DegToRad(double rDeg)
		{
			return KsPI.GeoDegToRad(m_pgeo, rDeg);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			unsafe
			{
				if (disposing)
				{
					KsPI.delete(this.m_pgeo);
				}
				else
				{
					FinalizeNative();
				}
				this.m_pgeo = null;
				if (s_pgeo == this)
					s_pgeo = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
