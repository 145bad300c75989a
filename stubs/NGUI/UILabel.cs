// Stand-in for NGUI's UILabel: a text on the interface.
public class UILabel : UIWidget
{
	public string text = "";
}
