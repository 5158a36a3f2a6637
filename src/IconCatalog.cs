/*
 * Loads fourteen image lists from this component's embedded resources when constructed and hands
 * out copies of their images to other code. All lists are owned by one container, so disposing the
 * catalog releases them together. The getters clone an image before returning it, so callers own
 * the copy and can dispose or change it without touching the list. Kind images are fetched by key
 * name, and sequence images are repackaged into a new list keyed by one-based position.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

internal sealed class IconCatalog : Component
{
	/// <summary>
	/// Every image list is created with this container as owner, so disposing it in Dispose
	/// releases them all.
	/// </summary>
	private IContainer components = null;

	internal ImageList defaultImages;

	internal ImageList primaryImages;

	internal ImageList overlayImages;

	internal ImageList statusImages;

	internal ImageList stateImages;

	internal ImageList altStateImages;

	internal ImageList shapeImages;

	internal ImageList badgeImages;

	private ImageList kindImages;

	private ImageList headerImages;

	internal ImageList comboImages;

	internal ImageList sequenceImages;

	internal ImageList largeImages;

	internal ImageList smallImages;

	public IconCatalog()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Index 0 must exist, so the primary stream needs at least one image.
	/// </summary>
	internal Image GetPrimaryImage()
	{
		return (Image)this.primaryImages.Images[0].Clone();
	}

	internal void CopyImagesTo(ImageList target)
	{
		this.CopyImagesTo(target, false);
	}

	/// <summary>
	/// Clears the target first, so repeated calls replace its contents instead of appending. With
	/// includePrimary the primary image takes index 0 and default image i lands at i + 1; without
	/// it, default image i stays at i.
	/// </summary>
	internal void CopyImagesTo(ImageList target, bool includePrimary)
	{
		target.Images.Clear();
		if (includePrimary)
		{
			target.Images.Add((Image)this.primaryImages.Images[0].Clone());
		}
		for (int i = 0; i < this.defaultImages.Images.Count; i++)
		{
			target.Images.Add((Image)this.defaultImages.Images[i].Clone());
		}
	}

	internal Image GetShapeImage()
	{
		return (Image)this.shapeImages.Images[0].Clone();
	}

	internal Image GetBadgeImage()
	{
		return (Image)this.badgeImages.Images[0].Clone();
	}

	internal Image GetHeaderImage()
	{
		return (Image)this.headerImages.Images[0].Clone();
	}

	/// <summary>
	/// Looks images up by key, so each case's key must equal a name given to kindImages in
	/// InitializeComponent. Positions there do not follow enum order: pano is stored at index 3,
	/// ahead of jendel at 4. Any kind without a case falls back to the same key as magaza.
	/// </summary>
	internal Image GetKindImage(IconKind kind)
	{
		Image result = null;

    switch (kind)
    {
      case IconKind.iank:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925000646)].Clone();
        break;
      case IconKind.suza:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925006033)].Clone();
        break;
      case IconKind.kadan:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925000666)].Clone();
        break;
      case IconKind.jendel:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925006048)].Clone();
        break;
      case IconKind.manzara:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925006025)].Clone();
        break;
      case IconKind.gelecek:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925006072)].Clone();
        break;
      case IconKind.teknik:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925000487)].Clone();
        break;
      case IconKind.pano:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925006049)].Clone();
        break;
      case IconKind.magaza:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925000689)].Clone();
        break;
      case IconKind.arae:
        result = (Image) this.kindImages.Images[StringResolver.ResolveString(-925000493)].Clone();
        break;
    }
		if (result == null)
		{
			result = (Image)this.kindImages.Images[StringResolver.ResolveString(-925000689)].Clone();
		}
		return result;
	}

	/// <summary>
	/// Builds a new 32-bit list keyed by one-based position: sequence image 0 is stored under "1"
	/// and image 12 under "13". The caller owns the returned list, which is not added to
	/// components.
	/// </summary>
	internal ImageList BuildComboImages()
	{
		ImageList imageList = new ImageList();
		imageList.ColorDepth = ColorDepth.Depth32Bit;
		for (int i = 0; i < this.sequenceImages.Images.Count; i++)
		{
			Image image = this.GetSequenceImage(i);
			string key = (i + 1).ToString();
			imageList.Images.Add(key, image);
		}
		return imageList;
	}

	/// <summary>
	/// Any failure, such as an index outside the list, yields null instead of an exception.
	/// </summary>
	internal Image GetSequenceImage(int index)
	{
		Image result;
		try
		{
			result = (Image)this.sequenceImages.Images[index].Clone();
		}
		catch
		{
			result = null;
		}
		return result;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Each list is created under components before its ImageStream is loaded from resources; key
	/// names are then assigned by position, and several lists reuse the same keys.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(IconCatalog));
		this.defaultImages = new ImageList(this.components);
		this.primaryImages = new ImageList(this.components);
		this.overlayImages = new ImageList(this.components);
		this.statusImages = new ImageList(this.components);
		this.stateImages = new ImageList(this.components);
		this.altStateImages = new ImageList(this.components);
		this.shapeImages = new ImageList(this.components);
		this.badgeImages = new ImageList(this.components);
		this.kindImages = new ImageList(this.components);
		this.headerImages = new ImageList(this.components);
		this.comboImages = new ImageList(this.components);
		this.sequenceImages = new ImageList(this.components);
		this.largeImages = new ImageList(this.components);
		this.smallImages = new ImageList(this.components);
		this.defaultImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925005969));
		this.defaultImages.TransparentColor = Color.Transparent;
		this.defaultImages.Images.SetKeyName(0, StringResolver.ResolveString(-924994370));
		this.defaultImages.Images.SetKeyName(1, StringResolver.ResolveString(-925006005));
		this.defaultImages.Images.SetKeyName(2, StringResolver.ResolveString(-925005986));
		this.defaultImages.Images.SetKeyName(3, StringResolver.ResolveString(-925006000));
		this.defaultImages.Images.SetKeyName(4, StringResolver.ResolveString(-925006171));
		this.primaryImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006149));
		this.primaryImages.TransparentColor = Color.Transparent;
		this.primaryImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006182));
		this.overlayImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006098));
		this.overlayImages.TransparentColor = Color.Transparent;
		this.overlayImages.Images.SetKeyName(0, StringResolver.ResolveString(-924992570));
		this.overlayImages.Images.SetKeyName(1, StringResolver.ResolveString(-925006136));
		this.statusImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006115));
		this.statusImages.TransparentColor = Color.Transparent;
		this.statusImages.Images.SetKeyName(0, StringResolver.ResolveString(-924994207));
		this.statusImages.Images.SetKeyName(1, StringResolver.ResolveString(-925006136));
		this.statusImages.Images.SetKeyName(2, StringResolver.ResolveString(-924995173));
		this.statusImages.Images.SetKeyName(3, StringResolver.ResolveString(-924994192));
		this.statusImages.Images.SetKeyName(4, StringResolver.ResolveString(-924995096));
		this.statusImages.Images.SetKeyName(5, StringResolver.ResolveString(-924995101));
		this.statusImages.Images.SetKeyName(6, StringResolver.ResolveString(-924995084));
		this.statusImages.Images.SetKeyName(7, StringResolver.ResolveString(-924995127));
		this.statusImages.Images.SetKeyName(8, StringResolver.ResolveString(-924995105));
		this.stateImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006283));
		this.stateImages.TransparentColor = Color.Transparent;
		this.stateImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006228));
		this.stateImages.Images.SetKeyName(1, StringResolver.ResolveString(-924994192));
		this.stateImages.Images.SetKeyName(2, StringResolver.ResolveString(-924995101));
		this.stateImages.Images.SetKeyName(3, StringResolver.ResolveString(-924995199));
		this.stateImages.Images.SetKeyName(4, StringResolver.ResolveString(-924995173));
		this.stateImages.Images.SetKeyName(5, StringResolver.ResolveString(-924995084));
		this.stateImages.Images.SetKeyName(6, StringResolver.ResolveString(-924995096));
		this.stateImages.Images.SetKeyName(7, StringResolver.ResolveString(-924995105));
		this.stateImages.Images.SetKeyName(8, StringResolver.ResolveString(-924995127));
		this.altStateImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006211));
		this.altStateImages.TransparentColor = Color.Transparent;
		this.altStateImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006228));
		this.altStateImages.Images.SetKeyName(1, StringResolver.ResolveString(-924994192));
		this.altStateImages.Images.SetKeyName(2, StringResolver.ResolveString(-924995101));
		this.altStateImages.Images.SetKeyName(3, StringResolver.ResolveString(-924995199));
		this.altStateImages.Images.SetKeyName(4, StringResolver.ResolveString(-924995173));
		this.altStateImages.Images.SetKeyName(5, StringResolver.ResolveString(-924995084));
		this.altStateImages.Images.SetKeyName(6, StringResolver.ResolveString(-924995096));
		this.altStateImages.Images.SetKeyName(7, StringResolver.ResolveString(-924995105));
		this.altStateImages.Images.SetKeyName(8, StringResolver.ResolveString(-924995127));
		this.shapeImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006252));
		this.shapeImages.TransparentColor = Color.Transparent;
		this.shapeImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006414));
		this.badgeImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006461));
		this.badgeImages.TransparentColor = Color.Transparent;
		this.badgeImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006343));
		this.kindImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006396));
		this.kindImages.TransparentColor = Color.Transparent;
		this.kindImages.Images.SetKeyName(0, StringResolver.ResolveString(-925000646));
		this.kindImages.Images.SetKeyName(1, StringResolver.ResolveString(-925006033));
		this.kindImages.Images.SetKeyName(2, StringResolver.ResolveString(-925000666));
		this.kindImages.Images.SetKeyName(3, StringResolver.ResolveString(-925006049));
		this.kindImages.Images.SetKeyName(4, StringResolver.ResolveString(-925006048));
		this.kindImages.Images.SetKeyName(5, StringResolver.ResolveString(-925006025));
		this.kindImages.Images.SetKeyName(6, StringResolver.ResolveString(-925006072));
		this.kindImages.Images.SetKeyName(7, StringResolver.ResolveString(-925000487));
		this.kindImages.Images.SetKeyName(8, StringResolver.ResolveString(-925000689));
		this.kindImages.Images.SetKeyName(9, StringResolver.ResolveString(-925000493));
		this.headerImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006553));
		this.headerImages.TransparentColor = Color.Transparent;
		this.headerImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006585));
		this.comboImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006572));
		this.comboImages.TransparentColor = Color.Transparent;
		this.comboImages.Images.SetKeyName(0, StringResolver.ResolveString(-925000689));
		this.comboImages.Images.SetKeyName(1, StringResolver.ResolveString(-925000487));
		this.comboImages.Images.SetKeyName(2, StringResolver.ResolveString(-925006048));
		this.comboImages.Images.SetKeyName(3, StringResolver.ResolveString(-925000493));
		this.comboImages.Images.SetKeyName(4, StringResolver.ResolveString(-925006473));
		this.comboImages.Images.SetKeyName(5, StringResolver.ResolveString(-925000666));
		this.comboImages.Images.SetKeyName(6, StringResolver.ResolveString(-925006527));
		this.comboImages.Images.SetKeyName(7, StringResolver.ResolveString(-925006049));
		this.comboImages.Images.SetKeyName(8, StringResolver.ResolveString(-925000646));
		this.comboImages.Images.SetKeyName(9, StringResolver.ResolveString(-925006072));
		this.comboImages.Images.SetKeyName(10, StringResolver.ResolveString(-925006025));
		this.comboImages.Images.SetKeyName(11, StringResolver.ResolveString(-925006033));
		this.comboImages.Images.SetKeyName(12, StringResolver.ResolveString(-925006506));
		this.sequenceImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006678));
		this.sequenceImages.TransparentColor = Color.Transparent;
		this.sequenceImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006710));
		this.sequenceImages.Images.SetKeyName(1, StringResolver.ResolveString(-925006695));
		this.sequenceImages.Images.SetKeyName(2, StringResolver.ResolveString(-925006612));
		this.sequenceImages.Images.SetKeyName(3, StringResolver.ResolveString(-925006621));
		this.sequenceImages.Images.SetKeyName(4, StringResolver.ResolveString(-925006602));
		this.sequenceImages.Images.SetKeyName(5, StringResolver.ResolveString(-925006651));
		this.sequenceImages.Images.SetKeyName(6, StringResolver.ResolveString(-925006632));
		this.sequenceImages.Images.SetKeyName(7, StringResolver.ResolveString(-925006801));
		this.sequenceImages.Images.SetKeyName(8, StringResolver.ResolveString(-925006814));
		this.sequenceImages.Images.SetKeyName(9, StringResolver.ResolveString(-925006799));
		this.sequenceImages.Images.SetKeyName(10, StringResolver.ResolveString(-925006844));
		this.sequenceImages.Images.SetKeyName(11, StringResolver.ResolveString(-925006821));
		this.sequenceImages.Images.SetKeyName(12, StringResolver.ResolveString(-925006738));
		this.largeImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925006723));
		this.largeImages.TransparentColor = Color.Transparent;
		this.largeImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006755));
		this.largeImages.Images.SetKeyName(1, StringResolver.ResolveString(-925006767));
		this.largeImages.Images.SetKeyName(2, StringResolver.ResolveString(-925006939));
		this.largeImages.Images.SetKeyName(3, StringResolver.ResolveString(-925006919));
		this.largeImages.Images.SetKeyName(4, StringResolver.ResolveString(-925006963));
		this.largeImages.Images.SetKeyName(5, StringResolver.ResolveString(-925006975));
		this.largeImages.Images.SetKeyName(6, StringResolver.ResolveString(-925006955));
		this.largeImages.Images.SetKeyName(7, StringResolver.ResolveString(-925006871));
		this.largeImages.Images.SetKeyName(8, StringResolver.ResolveString(-925006851));
		this.largeImages.Images.SetKeyName(9, StringResolver.ResolveString(-925006863));
		this.largeImages.Images.SetKeyName(10, StringResolver.ResolveString(-925006908));
		this.largeImages.Images.SetKeyName(11, StringResolver.ResolveString(-925006885));
		this.largeImages.Images.SetKeyName(12, StringResolver.ResolveString(-925007058));
		this.largeImages.Images.SetKeyName(13, StringResolver.ResolveString(-925007043));
		this.largeImages.Images.SetKeyName(14, StringResolver.ResolveString(-925007056));
		this.largeImages.Images.SetKeyName(15, StringResolver.ResolveString(-925007097));
		this.largeImages.Images.SetKeyName(16, StringResolver.ResolveString(-925007078));
		this.largeImages.Images.SetKeyName(17, StringResolver.ResolveString(-925006999));
		this.largeImages.Images.SetKeyName(18, StringResolver.ResolveString(-925006980));
		this.largeImages.Images.SetKeyName(19, StringResolver.ResolveString(-925006989));
		this.largeImages.Images.SetKeyName(20, StringResolver.ResolveString(-925007034));
		this.largeImages.Images.SetKeyName(21, StringResolver.ResolveString(-925007019));
		this.largeImages.Images.SetKeyName(22, StringResolver.ResolveString(-925007192));
		this.largeImages.Images.SetKeyName(23, StringResolver.ResolveString(-925007169));
		this.largeImages.Images.SetKeyName(24, StringResolver.ResolveString(-925007182));
		this.largeImages.Images.SetKeyName(25, StringResolver.ResolveString(-925007231));
		this.largeImages.Images.SetKeyName(26, StringResolver.ResolveString(-925007212));
		this.largeImages.Images.SetKeyName(27, StringResolver.ResolveString(-925007125));
		this.largeImages.Images.SetKeyName(28, StringResolver.ResolveString(-925007106));
		this.largeImages.Images.SetKeyName(29, StringResolver.ResolveString(-925007155));
		this.largeImages.Images.SetKeyName(30, StringResolver.ResolveString(-925007168));
		this.smallImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringResolver.ResolveString(-925007145));
		this.smallImages.TransparentColor = Color.Transparent;
		this.smallImages.Images.SetKeyName(0, StringResolver.ResolveString(-925006182));
		this.smallImages.Images.SetKeyName(1, StringResolver.ResolveString(-925007347));
		this.smallImages.Images.SetKeyName(2, StringResolver.ResolveString(-925007332));
		this.smallImages.Images.SetKeyName(3, StringResolver.ResolveString(-925007249));
		this.smallImages.Images.SetKeyName(4, StringResolver.ResolveString(-925007234));
		this.smallImages.Images.SetKeyName(5, StringResolver.ResolveString(-925007287));
		this.smallImages.Images.SetKeyName(6, StringResolver.ResolveString(-925007272));
		this.smallImages.Images.SetKeyName(7, StringResolver.ResolveString(-925007445));
		this.smallImages.Images.SetKeyName(8, StringResolver.ResolveString(-925007430));
		this.smallImages.Images.SetKeyName(9, StringResolver.ResolveString(-925007483));
		this.smallImages.Images.SetKeyName(10, StringResolver.ResolveString(-925007468));
		this.smallImages.Images.SetKeyName(11, StringResolver.ResolveString(-925007385));
		this.smallImages.Images.SetKeyName(12, StringResolver.ResolveString(-925007370));
		this.smallImages.Images.SetKeyName(13, StringResolver.ResolveString(-925007423));
		this.smallImages.Images.SetKeyName(14, StringResolver.ResolveString(-925007408));
		this.smallImages.Images.SetKeyName(15, StringResolver.ResolveString(-925007581));
		this.smallImages.Images.SetKeyName(16, StringResolver.ResolveString(-925007566));
		this.smallImages.Images.SetKeyName(17, StringResolver.ResolveString(-925007587));
		this.smallImages.Images.SetKeyName(18, StringResolver.ResolveString(-925007508));
		this.smallImages.Images.SetKeyName(19, StringResolver.ResolveString(-925007489));
		this.smallImages.Images.SetKeyName(20, StringResolver.ResolveString(-925007538));
		this.smallImages.Images.SetKeyName(21, StringResolver.ResolveString(-925007527));
		this.smallImages.Images.SetKeyName(22, StringResolver.ResolveString(-925007704));
		this.smallImages.Images.SetKeyName(23, StringResolver.ResolveString(-925007685));
		this.smallImages.Images.SetKeyName(24, StringResolver.ResolveString(-925007734));
	}
}
