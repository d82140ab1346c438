using System.Windows.Forms;

namespace MusicPlay
{
	// A ListView that does not flicker while its rows change.
	public class ListViewNF : ListView
	{
		public ListViewNF()
		{
			DoubleBuffered = true;
		}
	}
}
