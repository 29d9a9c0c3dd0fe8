/*
 * Draws an image into a target rectangle according to combined ImageAlignment flags. Uniform
 * scales the image to fit while keeping its aspect ratio. Left/Right and Top/Bottom pin or stretch
 * the image, and it is centred on an axis where neither edge flag is set. Tile repeats the image
 * over the whole rectangle. The class has only a static method and a private constructor.
 */
using System.Drawing;

namespace MindFusion.Drawing {
	internal sealed class ImagePainter
	{
		private ImagePainter()
		{
		}

		public static void Draw(GraphicsEx g, Image image, Rectangle rect, ImageAlignment align, Color colorKey)
		{
			// A zero-sized target draws nothing and also keeps rectHeight from being zero in the
			// aspect division below.
			if (rect.Width == 0 || rect.Height == 0)
				return;

			if (image == null || g == null || align == ImageAlignment.Unspecified)
				return; 
	
			float left = 0;
			float top = 0;
			float width = 0; 
			float height = 0; 
			float imageWidth = 0; 
			float imageHeight = 0; 
	
			imageWidth = image.Width;
			imageHeight = image.Height;
			width = imageWidth;
			height = imageHeight;
	
			if (imageWidth == 0 || imageHeight == 0)
				return;

			// Worked example: a rect of 200x100 (aspect 2) and an image of 50x50 (aspect 1) scale
			// by height to 100x100, and horizontal centring later gives left = (200-100)/2 = 50.
			if ((align & ImageAlignment.Uniform) > 0)
			{
				float rectWidth = rect.Width;
				float rectHeight = rect.Height;
	
				float rectAspect = rectWidth / rectHeight;
				float imageAspect = imageWidth / imageHeight;
	
				if (rectAspect == 0 || imageAspect == 0)
					return;
				
				if (rectAspect > imageAspect)
				{
					// scale by height
					width = imageAspect * rectHeight;
					height = rectHeight;
					top = 0;
				}
				else
				{
					width = rectWidth;
					height = rectWidth / imageAspect;
					left = 0;
				}

			}
	
			if ((align & ImageAlignment.Left) > 0)
			{
				left = 0;

				// With Left and Right both set, the image is stretched to the full rect width
				// instead of being pinned.
				if ((align & ImageAlignment.Right) > 0)
					width = rect.Width;
			}
			else
				if ((align & ImageAlignment.Right) > 0)
					left = rect.Width - width;
	
			// With neither vertical edge flag set, the image is centred vertically and the offset
			// is rounded to a whole pixel. Height can only change in the Top block, and only when
			// Top is set, so this offset is not invalidated.
			if ((align & ImageAlignment.Top) == 0 && 
				(align & ImageAlignment.Bottom) == 0)
				top = (float)System.Math.Round((rect.Height - height) / 2);           

			if ((align & ImageAlignment.Top) > 0)
			{
				top = 0;

				if ((align & ImageAlignment.Bottom) > 0)
					height = rect.Height;
			}
			else
				if ((align & ImageAlignment.Bottom) > 0)
					top = rect.Height - height;
	
			if ((align & ImageAlignment.Left) == 0 && 
				(align & ImageAlignment.Right) == 0)
				left = (float)System.Math.Round((rect.Width - width) / 2);           

			// The source rectangle is always the whole image.
			Rectangle imageRect = new Rectangle(0, 0, image.Width, image.Height);

			if ((align & ImageAlignment.Tile) > 0)
			{
				float x = rect.X + left;
				float y = rect.Y + top;

				// Steps the start back by whole tiles until it is at or before the rect's left/top
				// edge, so tiles cover that edge. For example, rect.X 0, left 50 and width 100
				// give a start of -50.
				while (x > rect.X)
					x -= width;

				while (y > rect.Y)
					y -= height;

				for (float i = x; i < rect.Right; i += width)
					for (float j = y; j < rect.Bottom; j += height)
					{
						// Casting to int truncates fractional positions and sizes that come from
						// uniform scaling.
						Rectangle destRect = new Rectangle((int)i, (int)j, (int)width, (int)height);
						g.DrawImage(image, destRect, imageRect, colorKey);
					}
			}
			else
			{
				Rectangle destRect = new Rectangle((int)(rect.X + left), (int)(rect.Y + top), (int)width, (int)height);
				g.DrawImage(image, destRect, imageRect, colorKey);
			}
		}
	}
}
