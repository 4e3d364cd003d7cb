namespace NetNIX_Installer
{
    /// <summary>
    /// Panel whose background is an image tiled over the client area under a semi-transparent
    /// overlay colour, so its transparent child labels show the darkened tile behind them.
    /// </summary>
    public class TiledOverlayPanel : Panel
    {
        private readonly Color _overlay;

        public TiledOverlayPanel(Image image, Color overlay)
        {
            _overlay = overlay;
            BackgroundImage = image;
            BackgroundImageLayout = ImageLayout.Tile;
            DoubleBuffered = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using var shade = new SolidBrush(_overlay);
            e.Graphics.FillRectangle(shade, ClientRectangle);
        }
    }
}
