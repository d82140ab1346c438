using System.Windows.Forms;

namespace MusicPlay
{
	// A LinkLabel that follows its link when it is pressed as the form's AcceptButton (Enter);
	// Mono's LinkLabel leaves that press empty.
	public class LinkButton : LinkLabel, IButtonControl
	{
		void IButtonControl.PerformClick()
		{
			if (Enabled)
			{
				OnLinkClicked(new LinkLabelLinkClickedEventArgs(Links[0]));
			}
		}
	}
}
