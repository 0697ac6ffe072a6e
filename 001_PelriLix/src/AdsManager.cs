using System;
using System.Data;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// Rotates the ads of one banner location: roleAdList hands the first ad to changeAd at once
	/// and then the next one every ROTATION_INTERVAL, round and round. The ads come from the ads
	/// web service (frmDBDiff.retrieveAds); this class only rotates what it is given.
	/// </summary>
	public class AdsManager
	{
		public delegate void ChangeAd(int iLocation, PelriLix.AdsRetrieverWS.DSAds.AdsRow adRow);

		/// <summary>
		/// Called on the UI thread with the location and the ad to show.
		/// </summary>
		public ChangeAd changeAd;

		// Time each ad stays on the banner, in milliseconds.
		private const int ROTATION_INTERVAL = 30000;

		private int m_iLocation;
		private DataRow[] m_drAds = new DataRow[0];
		private int m_iCurrentAd = 0;
		private Timer m_tmrRotate;

		public AdsManager(int iLocation)
		{
			m_iLocation = iLocation;
			m_tmrRotate = new Timer();
			m_tmrRotate.Interval = ROTATION_INTERVAL;
			m_tmrRotate.Tick += new EventHandler(tmrRotate_Tick);
		}

		/// <summary>
		/// Starts rolling the given ads (rows of DSAds.Ads). An empty list shows nothing; a single
		/// ad is shown once and stays.
		/// </summary>
		public void roleAdList(DataRow[] in_drAds)
		{
			m_tmrRotate.Stop();
			m_drAds = in_drAds == null ? new DataRow[0] : in_drAds;
			m_iCurrentAd = 0;
			if (m_drAds.Length == 0)
				return;

			showCurrentAd();
			if (m_drAds.Length > 1)
				m_tmrRotate.Start();
		}

		private void tmrRotate_Tick(object sender, EventArgs e)
		{
			m_iCurrentAd = (m_iCurrentAd + 1) % m_drAds.Length;
			showCurrentAd();
		}

		private void showCurrentAd()
		{
			if (changeAd != null)
				changeAd(m_iLocation, (PelriLix.AdsRetrieverWS.DSAds.AdsRow)m_drAds[m_iCurrentAd]);
		}
	}
}
