using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
    /// <summary>
    /// Draws the bonus meter: an empty tube, a fill image clipped to a rectangle that rises over
    /// time, four particle levels and a logo on top.
    /// </summary>
    class QuickHitProBGFGFThermometer
    {
        // Since our class layer supporting clipping is a bit broken we need a workaround to using clip rectangles and draw
        // operations, so we implement it here
        private PhantomSprite topLogoTexture;
        private PhantomSprite emptyThermometerTexture;
        private PhantomSprite fillThermometerTexture;
        private PhantomSprite[] particles = new PhantomSprite[4];
        PhantomSprite movingSprite;
        private PhantomRect fillThermometerRectangle;
        private PhantomRect currentThermometerClipRect;
        /// <summary>
        /// Fixed target rectangles for the four fill steps, each built from the one before it.
        /// </summary>
        private PhantomRect[] thermometerClipRect = new PhantomRect[4];
        private float startingYPosition;
        /// <summary>
        /// Times at which each step ends, counted from the first step's start time, in the time
        /// units of QueueMove. For example, step 2 runs from 400 to 550, which is 150 long.
        /// </summary>
        private float[] bubbleTimes = new float[4] { 300f, 400f, 550f, 650f };
        /// <summary>
        /// One fewer than there are steps, because the first step plays no bubble sound.
        /// </summary>
        private PhantomSample[] bubbleRiseSounds = new PhantomSample[3];

        const int INITIAL_CLIP_RECT = 0;
        const int LEVEL_ONE_CLIP_RECT = 1;
        const int LEVEL_TWO_CLIP_RECT = 2;
        const int LEVEL_THREE_CLIP_RECT = 3;
        const int NUMBER_OF_CLIP_RECTS = 4;
        const int NUMBER_OF_BUBBLE_SOUNDS = 3;

        // This set of sprites and four different levels of detail
        public QuickHitProBGFGFThermometer(PhantomSprite logo, PhantomSprite empty, PhantomSprite fill, PhantomSprite levelOne, PhantomSprite levelTwo, PhantomSprite levelThree, PhantomSprite levelFour, PhantomSample twoSound, PhantomSample threeSound, PhantomSample fourSound, PhantomRect fillRect)
        {
            topLogoTexture = logo;
            emptyThermometerTexture = empty;
            fillThermometerTexture = fill;
            particles[0] = levelOne;
            particles[1] = levelTwo;
            particles[2] = levelThree;
            particles[3] = levelFour;
            bubbleRiseSounds[0] = twoSound;
            bubbleRiseSounds[1] = threeSound;
            bubbleRiseSounds[2] = fourSound;
            // Fill texture's size and height can be used to make the clipping rectangle
            fillThermometerRectangle = fillRect;
            // We need a second clipping rectangle to make sure we know what parts of the fill texture are visible
            currentThermometerClipRect = new PhantomRect(fillThermometerRectangle.x, fillThermometerRectangle.y + fillThermometerRectangle.h, fillThermometerRectangle.w, 0f);
            // And this we need to find the weird fill points on the thermometer
            startingYPosition = currentThermometerClipRect.y;
            
            // We then construct these clip rectangles based On the fillThermometerRectangle, just because it's easy that way
            thermometerClipRect[INITIAL_CLIP_RECT] = GetFirstLevelClipRect();
            // Order matters: every level grows from the level before it, so the steps always nest.
            thermometerClipRect[LEVEL_ONE_CLIP_RECT] = GetSecondLevelClipRect(thermometerClipRect[INITIAL_CLIP_RECT]);
            thermometerClipRect[LEVEL_TWO_CLIP_RECT] = GetThirdLevelClipRect(thermometerClipRect[LEVEL_ONE_CLIP_RECT]);
            thermometerClipRect[LEVEL_THREE_CLIP_RECT] = GetFinalClipRect(thermometerClipRect[LEVEL_TWO_CLIP_RECT]);
        }

        // This is tedious to make a lot of helper methods to make it easier to adjust the clip rects size
        private PhantomRect GetFinalClipRect(PhantomRect rect)
        {
            // The top moves up by 55% of the current height, and the bottom stays where it is.
            rect.y -= rect.h * 0.55f;
            rect.h += rect.h * 0.55f;
            return rect;
        }

        private PhantomRect GetThirdLevelClipRect(PhantomRect rect)
        {
            // Same as the others but 40%. For example, h=60 gives h=84 and y-=24.
            rect.y -= rect.h * 0.4f;
            rect.h += rect.h * 0.4f;
            return rect;
        }

        private PhantomRect GetSecondLevelClipRect(PhantomRect rect)
        {
            // Grows the rectangle upward by 58%. For example, h=30 gives h=47.4, with y moved up
            // by 17.4.
            rect.y -= rect.h * 0.58f;
            rect.h += rect.h * 0.58f;
            return rect;
        }

        private PhantomRect GetFirstLevelClipRect()
        {
           // Keeps the bottom 30% of the fill area. For example, y=100, h=200 gives y=240, h=60.
           PhantomRect rect = new PhantomRect(fillThermometerRectangle.x, fillThermometerRectangle.y, fillThermometerRectangle.w, fillThermometerRectangle.h);
           rect.y += rect.h * 0.7f;
           rect.h -= rect.h * 0.7f;
           return rect;
        }

        public void Update()
        {
            // The fill only updates while a step animation exists, because it is only drawn then.
            if (movingSprite != null)
            {
                movingSprite.Update();
                fillThermometerTexture.Update();
            }

            topLogoTexture.Update();
            emptyThermometerTexture.Update();

            for (int i = 0; i < NUMBER_OF_CLIP_RECTS; i++)
            {
                particles[i].Update();
            }
        }
        
        public void Draw()
        {
            emptyThermometerTexture.Draw();

            if (movingSprite != null)
            {
                // The top of the visible fill follows the hidden moving sprite, and the height
                // reaches down to the fixed bottom edge.
                currentThermometerClipRect.y = movingSprite.GetMidPosition().y;
                currentThermometerClipRect.h = Math.Abs(startingYPosition - currentThermometerClipRect.y);

                // The clip has to be unset right after the fill is drawn, or it would also clip
                // the particles and the logo.
                DrawUtils.SetClipRect(currentThermometerClipRect);
                fillThermometerTexture.Draw();
                DrawUtils.UnSetClipRect();
            }
            
            for (int i = 0; i < NUMBER_OF_CLIP_RECTS; i++)
            {
               particles[i].Draw();
            }

            // The logo is drawn last so it stays above both the fill and the particles.
            topLogoTexture.Draw();
        }

        // Logo and empty thermometer fades in
        public void QueueFade(float startTime, float startFade, float endFade, float duration)
        {
            topLogoTexture.QueueFade(startTime, startFade, endFade, duration);
            emptyThermometerTexture.QueueFade(startTime, startFade, endFade, duration);
        }

        // To make it a bit easier is to make a public method that can adjust the clip rect and make it easier to adjust the effect,
        // not not strictly necessary though
        public void SetFillClippingRectangle(PhantomRect newClipRect)
        {
            // Only the stored rectangle changes; the step rectangles built in the constructor keep
            // their old values.
            fillThermometerRectangle = newClipRect;
        }

        public PhantomRect GetFillClippingRectangle()
        {
            return fillThermometerRectangle;
        }

        // Performs an effect such that a particle that corresponds to the current clip rect, will replace the current clip rect, this
        // occurs for each particle effect for each clip rect index. When the last index is reached we want to have a static final
        // amount visible until the meter resets
        public void PlayParticle(float startTime, int index)
        {
            // Every step starts from wherever the visible top currently is, so the steps must be
            // played in order from 0 to 3.
            PhantomPoint startPoint = new PhantomPoint(currentThermometerClipRect.x, currentThermometerClipRect.y);
            // index must be 0 to 3, the size of both the particle and the clip rectangle arrays.
            PhantomPoint endPoint = new PhantomPoint(thermometerClipRect[index].x, thermometerClipRect[index].y);

            // We treat the moving of the "clip rect", like a dummy sprite, when index == 0, we have no time since the first two particles animate at
            // the same time, the rest must start AFTER, also a bubble sound is played to fit the theme and increase the fun factor when viewing this
            // effect.
            if (movingSprite == null)
            {
                movingSprite = new PhantomSprite();
            }

            if (index == 0)
            {
                movingSprite.QueueMove(startTime, startPoint, endPoint, bubbleTimes[index]);
            }
            else
            {
                // Later steps wait until the previous step's end time and then run for the gap
                // between the two times.
                movingSprite.QueueMove(startTime + bubbleTimes[index - 1], startPoint, endPoint, bubbleTimes[index] - bubbleTimes[index - 1]);
                // Each later step plays bubble sound index-1 as soon as it is queued, not when its
                // move begins.
                bubbleRiseSounds[index - 1].Play();
            }

            // We have the particle start animation while we move the clip rect by time, this will show one level of the furry fire with the thermometer fill
            particles[index].QueueStartAnimation(startTime);

            // We fade the thermometer to signify the beginning of an effect 
            fillThermometerTexture.QueueFade(startTime, 0f, 1f, 0f);
        }

        public void FadeOutFillTexture(float startTime, float startFade, float endFade, float duration)
        {
            fillThermometerTexture.QueueFade(startTime, startFade, endFade, duration);
        }

        // To make sure we reset our "dummy sprite" used for the clip rect, and our clip rect it's self, so we don't see weird effect
        public void ResetClipRectState()
        {
            // Rebuilt from the current fill rectangle, so a change made through
            // SetFillClippingRectangle takes effect here.
            currentThermometerClipRect = new PhantomRect(fillThermometerRectangle.x, fillThermometerRectangle.y + fillThermometerRectangle.h, fillThermometerRectangle.w, 0f);
            // Clearing the sprite stops the fill from being updated and drawn until the next
            // PlayParticle.
            movingSprite = null;
        }
    }
}
