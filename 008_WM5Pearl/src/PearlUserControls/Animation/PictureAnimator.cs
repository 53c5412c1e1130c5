/*
 * Cycles a ScalingPictureBox through a fixed list of resource names. Show jumps to the first name
 * and Animate steps to the next, wrapping at the end. Each switch first saves the box's current
 * Image under the outgoing name. A frame is therefore loaded through ResourceName only on its
 * first visit and is reused from the dictionary afterwards.
 */
using System;
using WM5Pearl.PearlUserControls.Display;
using System.Collections.Generic;
using System.Drawing;

namespace WM5Pearl.PearlUserControls.Animation
{
    public class PictureAnimator
    {
        String[] resources;
        ScalingPictureBox pictureBox;

        Dictionary<string, Image> images = new Dictionary<string, Image>();
        /// <summary>
        /// -1 means no frame has been shown yet, so the first Animate, (-1 + 1) % n, also lands on
        /// frame 0.
        /// </summary>
        int currentImage = -1;

        public PictureAnimator(ScalingPictureBox pictureBox, params string[] resources)
        {
            this.pictureBox = pictureBox;
            this.resources = resources;
        }

        public void Show()
        {
            GoToImage(0);
        }

        public void Hide()
        {
            this.pictureBox.Visible = false;
            this.pictureBox.Parent.Refresh();
        }


        public void Animate()
        {
            // With three resources the index runs 0, 1, 2, then (2 + 1) % 3 wraps back to 0.
            GoToImage((currentImage + 1) % resources.Length);
        }

        private void GoToImage(int i)
        {
            if ( i < 0 || i >= this.resources.Length )
                return;
            this.CacheCurrentImage();
            this.currentImage = i;
            this.LoadImageIntoPictureBox();
            this.pictureBox.Visible = true;
            this.pictureBox.Refresh();
        }

        private void CacheCurrentImage()
        {
            if ( currentImage >= 0 && currentImage < resources.Length)
            {
                string currentResource = resources[currentImage];
                if (!images.ContainsKey(currentResource) && pictureBox.Image != null)
                    images.Add(currentResource, pictureBox.Image);
            }
        }

        private void LoadImageIntoPictureBox()
        {
            string resource = resources[currentImage];

            if (images.ContainsKey(resource))
                pictureBox.Image = images[resource];
            else
                pictureBox.ResourceName = resource;
        }
    }
}
