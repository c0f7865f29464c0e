using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Rentedex.Keyboard
{
    /// <summary>
    /// Provides helper methods related to the correct positioning of on-screen keyboards.
    /// </summary>
    internal static class LayoutHelper
    {
        /// <summary>
        /// Gets the layout rectangle of the element including the position and size of the element.
        /// </summary>
        /// <param name="element">The element providing the layout.</param>
        /// <returns>The layout rectangle of the element with position and size in it.</returns>
        public static Rect GetLayoutRect(FrameworkElement element)
        {
            // Starts from the measured size. Image and MediaElement, and collapsed elements,
            // override it below.
            double width = element.ActualWidth;
            double height = element.ActualHeight;

            // A couple of fixups
            if (typeof(Image).IsAssignableFrom(element.GetType()) ||
                typeof(MediaElement).IsAssignableFrom(element.GetType()))
            {
                // Image does not have a width
                if (element.Parent != null && element.Parent.GetType() == typeof(Canvas))
                {
                    // On a Canvas an explicit Width or Height wins. NaN means the size is unset
                    // (Auto), so the actual size is kept.
                    width = Double.IsNaN(element.Width) ? width : element.Width;
                    height = Double.IsNaN(element.Height) ? height : element.Height;
                }
                else
                {
                    // Not sure why we need to do this...perhaps as a side-effect of GetPosition
                    // Outside a Canvas, Image and MediaElement take their rendered size.
                    width = element.RenderSize.Width;
                    height = element.RenderSize.Height;
                }
            }

            // Check our visibility
            width = (element.Visibility == Visibility.Collapsed) ? 0.0 : width;
            // A collapsed element takes no space, so both dimensions become zero.
            height = (element.Visibility == Visibility.Collapsed) ? 0.0 : height;

            // We account for the margin provided
            Thickness margin = element.Margin;

            // We get our layout slot from the layout system (should be there)
            Rect rcLayoutSlot = LayoutInformation.GetLayoutSlot(element);

            // Special case Canvas because we can just directly access layout
            if (element.Parent != null && typeof(Canvas).IsAssignableFrom(element.Parent.GetType()))
            {
                // Canvas children get no alignment-driven slot, so the slot is built from
                // Canvas.Left/Top and the computed size. Margin and alignment are still applied
                // below.
                rcLayoutSlot = new Rect(Canvas.GetLeft(element),
                    Canvas.GetTop(element),
                    width, height);
            }

            // Calculate the left
            double left = 0.0;
            switch (element.HorizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    left = rcLayoutSlot.Left + margin.Left;
                    break;
                case HorizontalAlignment.Center:
                    // Centres within the slot minus the margins. Slot 0–200, margins 10 and 10,
                    // width 50: (10 + 190) / 2 − 25 = 75.
                    left = ((rcLayoutSlot.Left + margin.Left) +
                        (rcLayoutSlot.Right - margin.Right)) / 2 - (width / 2);
                    break;
                case HorizontalAlignment.Right:
                    left = rcLayoutSlot.Right - margin.Right - width;
                    break;
                case HorizontalAlignment.Stretch:
                    // Stretch centres like Center but never starts left of the margin edge. Slot
                    // 0–200, margins 10, width 300: centring gives −50, and Max returns 10.
                    left = Math.Max(rcLayoutSlot.Left + margin.Left,
                            ((rcLayoutSlot.Left + margin.Left) +
                             (rcLayoutSlot.Right - margin.Right)) / 2 - (width / 2));
                    break;
            }

            // Calculate the top
            double top = 0.0;
            switch (element.VerticalAlignment)
            {
                case VerticalAlignment.Top:
                    top = rcLayoutSlot.Top + margin.Top;
                    break;
                case VerticalAlignment.Center:
                    top = ((rcLayoutSlot.Top + margin.Top) +
                        (rcLayoutSlot.Bottom - margin.Bottom)) / 2 - (height / 2);
                    break;
                case VerticalAlignment.Bottom:
                    // Slot bottom 100, bottom margin 5, height 20: top is 75.
                    top = rcLayoutSlot.Bottom - margin.Bottom - height;
                    break;
                case VerticalAlignment.Stretch:
                    top = Math.Max(rcLayoutSlot.Top + margin.Top,
                            ((rcLayoutSlot.Top + margin.Top) +
                             (rcLayoutSlot.Bottom - margin.Bottom)) / 2 - (height / 2));
                    break;
            }

            // The size is the element's, not the slot's. Only the position depends on the slot,
            // margin and alignment.
            return new Rect(left, top, width, height);
        }

        /// <summary>
        /// Assigns a new translation transformation (move) to a target element.
        /// </summary>
        /// <param name="targetElement">The element to move.</param>
        /// <param name="x">The x-coordinate value to move by.</param>
        /// <param name="y">The y-coordinate value to move by.</param>
        public static void ApplyTranslation(FrameworkElement targetElement, double x, double y)
        {
            // Does nothing for an element whose logical parent is not a FrameworkElement.
            if (GetParentElement(targetElement) != null)
            {
                FrameworkElement parentElement = GetParentElement(targetElement);
                // x and y arrive in root-element coordinates. They are converted into a
                // displacement in the parent's space, and that converted displacement is what the
                // render transform receives.
                Point pointTransformedAsVector = TransformAsVector(GetRootElement(targetElement).TransformToVisual(parentElement), x, y);
                x = pointTransformedAsVector.X;
                y = pointTransformedAsVector.Y;
                ApplyTranslationTransform(targetElement, x, y);
            }
        }

        /// <summary>
        /// Combines or adds a new translation transform to the associated object.
        /// </summary>
        /// <param name="targetElement">The target element to place the transformation on.</param>
        /// <param name="x">The x transformation.</param>
        /// <param name="y">The y transformation.</param>
        public static void ApplyTranslationTransform(FrameworkElement targetElement, double x, double y)
        {
            Transform existingTransform = targetElement.RenderTransform;
            TransformGroup groupTransform = existingTransform as TransformGroup;
            MatrixTransform matrixTransform = existingTransform as MatrixTransform;
            TranslateTransform translateTransform = existingTransform as TranslateTransform;
            // Reuses an existing translation where possible, so repeated moves add up instead of
            // stacking new transforms.
            if (translateTransform == null)
            {
                if (groupTransform != null)
                {
                    if (groupTransform.Children.Count > 0)
                    {
                        // Only the group's last child is reused, so the translation always applies
                        // after any earlier transforms in the group.
                        translateTransform = groupTransform.Children[
                            groupTransform.Children.Count - 1] as TranslateTransform;
                    }
                    if (translateTransform == null)
                    {
                        translateTransform = new TranslateTransform();
                        groupTransform.Children.Add(translateTransform);
                    }
                }
                else
                {
                    if (matrixTransform != null)
                    {
                        Matrix matrix = matrixTransform.Matrix;
                        matrix.OffsetX += x;
                        matrix.OffsetY += y;
                        // Matrix is a struct, so the edited copy has to be wrapped in a
                        // MatrixTransform and assigned back. Changing only the local copy would
                        // move nothing.
                        matrixTransform = new MatrixTransform { Matrix = matrix };
                        targetElement.RenderTransform = matrixTransform;
                        return;
                    }
                    else
                    {
                        // Any other transform, or none, is wrapped in a new group with the
                        // translation last, which keeps the original transform's effect.
                        groupTransform = new TransformGroup();
                        translateTransform = new TranslateTransform();
                        if (existingTransform != null)
                        {
                            groupTransform.Children.Add(existingTransform);
                        }
                        groupTransform.Children.Add(translateTransform);
                        targetElement.RenderTransform = groupTransform;
                    }
                }
            }
            // The offsets add to the current translation, so x and y are deltas, not absolute
            // positions.
            translateTransform.X += x;
            translateTransform.Y += y;
        }

        /// <summary>
        /// Transforms a point as if it were a vector but not a position
        /// </summary>
        /// <param name="transform">The input transform</param>
        /// <param name="x">The x-coordinate of the point to transform</param>
        /// <param name="y">The y-coordinate of the point to transform</param>
        /// <returns>The transformed result</returns>
        public static Point TransformAsVector(GeneralTransform transform, double x, double y)
        {
            // Subtracting the transformed origin removes the translation part. For a pure
            // translation by (100, 50), (10, 0) maps to (110, 50) and the origin to (100, 50),
            // which gives (10, 0).
            Point ptOriginal = transform.Transform(new Point(0, 0));
            Point ptTransformed = transform.Transform(new Point(x, y));
            return new Point(ptTransformed.X - ptOriginal.X,
                ptTransformed.Y - ptOriginal.Y);
        }

        /// <summary>
        /// Gets the transformation (if any) applied to an element.
        /// </summary>
        /// <param name="transform">The existing transform.</param>
        /// <returns>The transformation offset.</returns>
        public static Point GetTransformOffset(GeneralTransform transform)
        {
            return transform.Transform(new Point(0, 0));
        }

        /// <summary>
        /// Gets a specific point transformation relative to the target element.
        /// </summary>
        /// <param name="targetElement">The target element.</param>
        /// <returns>The offset vector.</returns>
        public static Point GetTransformOffset(FrameworkElement targetElement)
        {
            return GetTransformOffset(targetElement.TransformToVisual(GetRootElement(targetElement)));
        }


        /// <summary>
        /// Determines whether a move to the specified point will be constrained by the target's parent container bounds.
        /// </summary>
        /// <param name="targetElement">The target element.</param>
        /// <param name="currentPosition">The position relative to the root element.</param>
        /// <returns><c>true</c> if the position lies within the element's bounds.</returns>
        public static bool IsValidConstrainedMove(FrameworkElement targetElement, Point currentPosition)
        {
            // currentPosition is converted from root coordinates into the element's own space.
            // GetElementBounds places the element at (0, 0) in that space.
            return GetElementBounds(targetElement).Contains(GetRootElement(targetElement).TransformToVisual(targetElement).Transform(currentPosition));
        }


        /// <summary>
        /// Tests whether one rectangle contains another.
        /// </summary>
        /// <param name="rect1">The rect1.</param>
        /// <param name="rect2">The rect2.</param>
        /// <returns><c>true</c> if rect1 contains rect2.</returns>
        public static bool RectContainsRect(Rect rect1, Rect rect2)
        {
            // An empty rectangle neither contains anything nor is contained.
            if (rect1.IsEmpty || rect2.IsEmpty)
                return false;
            // Edges may coincide, so two equal rectangles count as contained.
            return rect1.X <= rect2.X && rect1.Y <= rect2.Y && rect1.X + rect1.Width
                >= rect2.X + rect2.Width && rect1.Y + rect1.Height >= rect2.Y + rect2.Height;
        }

        /// <summary>
        /// Gets the root element within a visual tree.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <returns>The UIElement at the root</returns>
        public static UIElement GetRootElement(DependencyObject targetObject)
        {
            DependencyObject currentObject = targetObject;
            DependencyObject parent = currentObject;
            // Follows visual parents, not logical ones. For an element with no visual parent, the
            // element itself is returned, or null if it is not a UIElement.
            while (parent != null)
            {
                currentObject = parent;
                parent = VisualTreeHelper.GetParent(currentObject);
            }
            return currentObject as UIElement;
        }

        /// <summary>
        /// Returns the logical parent as a FrameworkElement.
        /// </summary>
        /// <param name="targetElement">The target element.</param>
        /// <returns>The parent element, or <c>null</c>.</returns>
        public static FrameworkElement GetParentElement(FrameworkElement targetElement)
        {
            return targetElement.Parent as FrameworkElement;
        }

        /// <summary>
        /// Gets the bounds of an element.
        /// </summary>
        /// <param name="targetElement">The target element.</param>
        /// <returns>The element bounds as a rectangle.</returns>
        public static Rect GetElementBounds(FrameworkElement targetElement)
        {
            Rect layoutRect = GetLayoutRect(targetElement);
            // The position is discarded. The bounds are in the element's own coordinates, with
            // origin (0, 0) and the layout size.
            return new Rect(new Point(0, 0), new Size(layoutRect.Width, layoutRect.Height));
        }

        /// <summary>
        /// Gets the 'actual' position of an element (its X and Y position) as obtained from the point transformation, relative to the
        /// root element.
        /// </summary>
        /// <param name="targetElement">The target element.</param>
        /// <returns>A point of the element's X and Y co-ordinates</returns>
        public static Point GetActualPosition(FrameworkElement targetElement)
        {
            // The element's origin mapped into root coordinates. This is the same value
            // GetTransformOffset(FrameworkElement) returns.
            Point offset = GetTransformOffset(targetElement.TransformToVisual(GetRootElement(targetElement)));
            return new Point(offset.X, offset.Y);
        }
    }
}
