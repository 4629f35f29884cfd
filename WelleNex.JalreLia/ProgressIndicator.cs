using System.Windows.Forms;

namespace WelleNex.JalreLia
{
	/// <summary>
	/// Laufanzeige im Fortschrittsbereich: läuft zwischen Start() und Stop().
	/// </summary>
	public class ProgressIndicator : ProgressBar
	{
		public void Start()
		{
			Style = ProgressBarStyle.Marquee;
			MarqueeAnimationSpeed = 30;
		}

		public void Stop()
		{
			Style = ProgressBarStyle.Blocks;
			Value = 0;
		}
	}
}
