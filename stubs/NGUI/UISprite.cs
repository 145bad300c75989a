// Stand-in for NGUI's UISprite: an image from the interface's atlas, by name. There is no atlas
// here, so MakePixelPerfect keeps the size; fillAmount is the share of the sprite drawn, as a
// health bar uses it.
public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;

	public void MakePixelPerfect()
	{
	}
}
