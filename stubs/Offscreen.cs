// Stand-in for the phone framework's offscreen buffers (bririlin.unity.graphics): a bitmap that
// a render callback draws into each time its image is taken, with an optional static layer
// drawn once (until RenderStatics) and placed under it by the statics transform.
using System;
using bririlin.unity.ui;
using SD = System.Drawing;

namespace bririlin.unity.graphics
{
	public class Rect
	{
		public int x, y, width, height;
	}

	public class Offscreen
	{
		private readonly Action<Graphics> render_;
		private readonly Action<Graphics> renderStatics_;
		private readonly Action<Rect> layout_;
		private readonly Rect rect_ = new Rect();
		private SD.Bitmap bitmap_;
		private Graphics graphics_;
		private Image image_;
		private SD.Bitmap statics_;
		private bool staticsDirty_ = true;
		private float staticsX_, staticsY_, staticsScaleX_ = 1, staticsScaleY_ = 1;

		private Offscreen(Action<Graphics> render, Action<Graphics> renderStatics, Action<Rect> layout)
		{
			render_ = render;
			renderStatics_ = renderStatics;
			layout_ = layout;
		}

		/// <summary>render draws the buffer, renderStatics (may be null) its static layer, layout
		/// sets its size each frame; flags are for the framework's renderer and unused here.</summary>
		public static Offscreen CreateOffscreen(Action<Graphics> render, Action<Graphics> renderStatics, Action<Rect> layout, int flags)
		{
			return new Offscreen(render, renderStatics, layout);
		}

		/// <summary>True while the layout gives no area to draw.</summary>
		public bool IsEmpty
		{
			get {
				layout_(rect_);
				return rect_.width <= 0 || rect_.height <= 0;
			}
		}

		/// <summary>The buffer, drawn anew by the render callback.</summary>
		public Image Image
		{
			get {
				if (IsEmpty) {
					return null;
				}
				if (bitmap_ == null || bitmap_.Width != rect_.width || bitmap_.Height != rect_.height) {
					bitmap_ = new SD.Bitmap(rect_.width, rect_.height);
					graphics_ = new Graphics(bitmap_);
					image_ = new Image(bitmap_);
					statics_ = null;
				}
				graphics_.Reset();
				graphics_.Clear(SD.Color.Transparent);
				DrawStatics();
				render_(graphics_);
				graphics_.Reset();
				return image_;
			}
		}

		public void Clear(int r, int g, int b, int a)
		{
			if (graphics_ != null) {
				graphics_.Clear(SD.Color.FromArgb(a, r, g, b));
			}
		}

		/// <summary>Where the static layer goes: offset, rotation (unused), scale.</summary>
		public void SetStaticsTransform(float x, float y, float rotation, float scaleX, float scaleY)
		{
			staticsX_ = x;
			staticsY_ = y;
			staticsScaleX_ = scaleX;
			staticsScaleY_ = scaleY;
		}

		/// <summary>Draws the static layer again on the next frame.</summary>
		public void RenderStatics() { staticsDirty_ = true; }

		private void DrawStatics()
		{
			if (renderStatics_ == null) {
				return;
			}
			if (statics_ == null || staticsDirty_) {
				statics_ = new SD.Bitmap(bitmap_.Width, bitmap_.Height);
				renderStatics_(new Graphics(statics_));
				staticsDirty_ = false;
			}
			using (SD.Graphics g = SD.Graphics.FromImage(bitmap_)) {
				g.DrawImage(statics_, staticsX_, staticsY_, statics_.Width * staticsScaleX_, statics_.Height * staticsScaleY_);
			}
		}
	}

	/// <summary>The renderer's depth settings; this 2D host draws in call order and keeps them only.</summary>
	public class MeshManager
	{
		private readonly bool[] depth_ = new bool[4];

		public void SetDepth(int layer, bool on) { depth_[layer] = on; }
	}
}
