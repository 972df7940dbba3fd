/*
 * ScrollView with a two-way bindable Position and an AnimateScroll flag that defaults to true.
 * UpdateBounds copies the rectangle's top-left corner into Position, which pushes it to any
 * binding, and then raises Scrolled with the same rectangle when it has subscribers.
 */
using System;
using Xamarin.Forms;

namespace CommonLib
{
	public class ScrollViewEx : ScrollView
	{
		public double ScrollX;
		public double ScrollY;
		public double ScrollH;
		public double ScrollMaxH;

		public ScrollViewEx()
		{
		}

		public event Action<ScrollView, Rectangle> Scrolled;

		public void UpdateBounds(Rectangle bounds)
		{
			Position = bounds.Location;
			if (Scrolled != null) {
				Scrolled (this, bounds);
			}
		}
		public virtual void OnScrolled()
		{
		}

		// 繫結屬性
		public static readonly BindableProperty PositionProperty = BindableProperty.Create<ScrollViewEx, Point>(p => p.Position, default(Point), BindingMode.TwoWay);

		public static readonly BindableProperty AnimateScrollProperty = BindableProperty.Create<ScrollViewEx, bool>(p => p.AnimateScroll, true, BindingMode.TwoWay);

		public Point Position
		{
			get { return (Point)GetValue(PositionProperty); }
			set { SetValue(PositionProperty, value); }
		}

		public bool AnimateScroll
		{
			get { return (bool)GetValue(AnimateScrollProperty); }
			set { SetValue(AnimateScrollProperty, value); }
		}
	}
}
