using System.Drawing;

internal sealed class ColorPalette
{
	public ColorPalette()
	{
	}

	public static Color LightRoseBackground = Color.FromArgb( 255, 239, 239 );
	public static Color RedColor = Color.Red;
	public static Color LightBlueBackground = Color.FromArgb( 239, 239, 255 );
	public static Color BlueColor = Color.Blue;
	public static Color LightRoseFill = Color.FromArgb( 255, 239, 239 );
	public static Color RedMarker = Color.Red;
	public static Color WhiteBackground = Color.FromArgb( 255, 255, 255 );
	public static Color BlackColor = Color.Black;
	public static Color LightGrayBackground = Color.FromArgb( 239, 239, 239 );
	public static Color SilverColor = Color.FromArgb( 192, 192, 192 );
	public static Color LightYellowBackground = Color.FromArgb( 255, 255, 239 );
	public static Color OliveColor = Color.FromArgb( 96, 96, 0 );
	public static Color SoftBlueColor = Color.FromArgb( 128, 128, 255 );
	public static Color WhiteColor = Color.White;
	public static Color SalmonColor = Color.FromArgb( 255, 128, 128 );
	public static Color WhiteFill = Color.White;
	public static Color GrayColor = Color.FromArgb( 128, 128, 128 );
	public static Color WhiteTint = Color.White;
	public static Color PaleBlueBackground = Color.FromArgb( 231, 231, 255 );
	public static Color BlueFill = Color.Blue;
	public static Color PaleRoseBackground = Color.FromArgb( 255, 231, 231 );
	public static Color RedFill = Color.Red;
	public static Color PaleGrayBackground = Color.FromArgb( 231, 231, 231 );
	public static Color BlackFill = Color.Black;
}
