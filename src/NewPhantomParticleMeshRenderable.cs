/*
 * Turns the live particle list of a NewPhantomParticleEmitter into one mesh of textured, coloured
 * quads. Update sets Rebuild while the emitter has particles. DoRebuild then sizes the mesh arrays
 * and writes four vertices, UVs and colours plus six triangle indices per particle, applying
 * tilemap frames, old-style clip rect trimming, emitter scale and offset, resolution scaling,
 * rotation and a y flip, before calling the base rebuild. SetTexture raises Rebatch so that
 * DoRebatch fetches a matching material from PhantomMaterialManager. Parent must be set before
 * Update, Draw or a rebuild, since all of them read its particle list.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class NewPhantomParticleMeshRenderable : PhantomMeshRenderable
    {
        /// <summary>
        /// Emitter whose m_vParticleRenderList and rendering settings drive every rebuild; it is
        /// read and written through Parent.
        /// </summary>
        [SerializeField]
        protected NewPhantomParticleEmitter m_parent;

        public NewPhantomParticleMeshRenderable() : base() { }

        /// <summary>
        /// Texture used to pick the material; Initialize clears it and SetTexture changes it,
        /// flagging a rebatch on change.
        /// </summary>
        [SerializeField]
        private Texture2D m_texture;
        protected override Texture2D Texture
        {
            get { return m_texture; }
        }

        public NewPhantomParticleEmitter Parent
        {
            get
            {
                return m_parent;
            }

            set
            {
                m_parent = value;
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The texture is dropped only after the base setup has run, so a fresh renderable has
            // no texture until SetTexture is called.
            m_texture = null;
        }

        protected override void DoRebatch()
        {
            // The material is looked up by the texture, a clear colour and the Shader; clearing
            // Rebatch keeps the lookup from repeating until SetTexture flags it again.
            Renderer.sharedMaterial = PhantomMaterialManager.Instance[Texture, UnityEngine.Color.clear, Shader];

            Rebatch = false;
        }

        protected override void DoRebuild()
        {
            // Geometry is regenerated only while Rebuild is set; base.DoRebuild at the end runs
            // either way.
            if (Rebuild)
            {
                Mesh.Clear();
                // Mesh.Clear empties the mesh, so its vertex count is zero here and
                // RebuildMeshArrays allocates new arrays for the current particle count whenever
                // that count is non-zero.
                RebuildMeshArrays();

                // Unity's mesh array getters return copies; the loop edits these copies and the
                // end of the block writes them back.
                Vector3[] verticies = Mesh.vertices;
                Vector2[] uv = Mesh.uv;
                Color32[] colors = Mesh.colors32;
                int[] triangles = Mesh.triangles;

                float width;
                float height;
                NewPhantomUnityParticle p;
                int vertOffset;
                PhantomRect rect = new PhantomRect();
                Color32 col = new Color32();

                // Particle i owns vertices i*4 to i*4+3 and triangle indices i*6 to i*6+5, so
                // particle 2 uses vertices 8 to 11 and indices 12 to 17.
                for (int i = 0; i < m_parent.m_vParticleRenderList.Count; ++i)
                {
                    p = m_parent.m_vParticleRenderList[i];

                    vertOffset = i * 4;

                    // Quad size is the particle size times its scale, so a particle 0.1 wide with
                    // scale 2 gives a width of 0.2.
                    width = p.width * p.scale;
                    height = p.height * p.scale;

                    //set rect
                    rect.x = p.position.x - width * 0.5f + p.offset.x;
                    // The rect is centred on the particle position plus its offset: position (0.5,
                    // 0.5), size 0.2 by 0.4 and no offset give x 0.4 and y 0.3.
                    rect.y = p.position.y - height * 0.5f + p.offset.y;
                    rect.w = width;
                    rect.h = height;

                    //set color
                    col.r = (byte)(p.color.r * 255.0f);
                    col.g = (byte)(p.color.g * 255.0f);
                    col.b = (byte)(p.color.b * 255.0f);
                    // Alpha comes from the particle fade, not from its colour's alpha; each
                    // channel is a 0 to 1 float scaled to 0 to 255, so fade 0.5 gives 127.
                    col.a = (byte)(p.fade * 255.0f);
                    colors[vertOffset + 0] = col;
                    colors[vertOffset + 1] = col;
                    colors[vertOffset + 2] = col;
                    colors[vertOffset + 3] = col;

                    //set uv
                    float double_u_min = 0.0f;
                    // Without a tilemap the quad shows the whole texture, with u from 0 to 1 and v
                    // at 1 on the rect.y edge and 0 on the rect.y + h edge.
                    float double_v_min = 1.0f;
                    float double_u_max = 1.0f;
                    float double_v_max = 0.0f;


                    //set the OpenGL texturing parameters to the position on the texturemap that we want to draw
                    if (Parent.bUsesTilemap)
                    {
                        // The frame index maps to a grid cell counted from the top left: with 4
                        // frames per line, frame 6 is row 1, column 2.
                        int row = p.tilemapCurrentFrame / Parent.tilemapFramesPerLine; //which row from top
                        int col_Renamed = p.tilemapCurrentFrame % Parent.tilemapFramesPerLine; //which col

                        // This is the frame corner in normalized texture units; with 0.25 by 0.25
                        // frames, row 1, column 2 starts at left 0.5 and top 0.25.
                        float left = Parent.tilemapFrameSize.w * col_Renamed;
                        float top = Parent.tilemapFrameSize.h * row;

                        // The border offset grows with the cell index as (2n + 1) times the
                        // border, so column 2 is shifted right by five border widths, as if each
                        // cell had a border on both sides.
                        float bdrx = Parent.tileMapBorderX * (col_Renamed * 2 + 1);
                        float bdry = Parent.tileMapBorderY * (row * 2 + 1);

                        double_u_min = left + bdrx;
                        // v is taken as 1 minus the distance from the top, so the frame's top edge
                        // lands on the rect.y side of the quad, matching the untiled default.
                        double_v_min = 1.0f - (top + bdry);
                        double_v_max = 1.0f - (top + Parent.tilemapFrameSize.h + bdry);
                        double_u_max = (left + Parent.tilemapFrameSize.w + bdrx);
                    }

                    //perform clipping if necessary
                    bool finalNoDrawThis = false;
                    // Only the old-style clip rect is handled here; with bNewStyleClipRect set, or
                    // with no clip rect, each particle keeps its full quad and UVs.
                    if (Parent.bUseClipRect && !Parent.bNewStyleClipRect)
                    {
                        //ignore clip rects when using rotation due to overhead
                        if (p.rotate != 0.0f)
                        {
                            // A rotated particle is drawn whole or hidden whole, depending only on
                            // whether its position lies inside the clip rect.
                            if (!PhantomUtil.IsPointInRect(p.position, Parent.cliprect))
                            {
                                finalNoDrawThis = true;
                            }
                        }
                        else
                        {
                            float clippedOffsetY1 = 0.0f;
                            float clippedOffsetY2 = 0.0f;
                            float clippedOffsetX1 = 0.0f;
                            float clippedOffsetX2 = 0.0f;

                            float clippedY1 = 0.0f;
                            float clippedY2 = 0.0f;
                            float clippedX1 = 0.0f;
                            float clippedX2 = 0.0f;
                            //determine if the rect is out of this boundaries at all
                            finalNoDrawThis |= rect.y + rect.h < Parent.cliprect.y;
                            finalNoDrawThis |= rect.y > Parent.cliprect.y + Parent.cliprect.h;

                            finalNoDrawThis |= rect.x + rect.w < Parent.cliprect.x;
                            finalNoDrawThis |= rect.x > Parent.cliprect.x + Parent.cliprect.w;

                            if (!finalNoDrawThis)
                            {
                                //do clipping (if actually required)
                                if (rect.y < Parent.cliprect.y)
                                {
                                    // The part above the clip rect is trimmed and turned into a
                                    // fraction of the quad height: rect y 0.3, height 0.4 and clip
                                    // top 0.4 give 0.1 clipped and an offset of 0.25.
                                    clippedY1 = Parent.cliprect.y - rect.y;

                                    clippedOffsetY1 = clippedY1 / rect.h;
                                    if (Parent.bUsesTilemap)
                                    {
                                        // With a tilemap the fraction is scaled to the frame
                                        // height, because the UVs then span one frame rather than
                                        // the whole texture.
                                        clippedOffsetY1 *= Parent.tilemapFrameSize.h;
                                    }
                                }

                                if (rect.y + rect.h > Parent.cliprect.y + Parent.cliprect.h)
                                {
                                    clippedY2 = rect.y + rect.h - (Parent.cliprect.y + Parent.cliprect.h);

                                    clippedOffsetY2 = clippedY2 / rect.h;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedOffsetY2 *= Parent.tilemapFrameSize.h;
                                    }
                                }

                                if (rect.x < Parent.cliprect.x)
                                {
                                    clippedX1 = Parent.cliprect.x - rect.x;

                                    clippedOffsetX1 = clippedX1 / rect.w;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedOffsetX1 *= Parent.tilemapFrameSize.w;
                                    }
                                }

                                if (rect.x + rect.w > Parent.cliprect.x + Parent.cliprect.w)
                                {
                                    clippedX2 = rect.x + rect.w - (Parent.cliprect.x + Parent.cliprect.w);

                                    clippedOffsetX2 = clippedX2 / rect.w;
                                    if (Parent.bUsesTilemap)
                                    {
                                        clippedOffsetX2 *= Parent.tilemapFrameSize.w;
                                    }
                                }

                                // The rect shrinks by the trimmed amounts on each side, and the
                                // UVs below move by the matching fractions, so the visible texels
                                // stay where they were on screen.
                                rect.y += clippedY1;
                                rect.h -= clippedY2 + clippedY1;
                                rect.x += clippedX1;
                                rect.w -= clippedX2 + clippedX1;

                                double_u_min += clippedOffsetX1;
                                double_u_max -= clippedOffsetX2;
                                // v falls from v_min to v_max, so trimming the top lowers v_min
                                // and trimming the bottom raises v_max; in the example above v_min
                                // goes from 1 to 0.75.
                                double_v_min -= clippedOffsetY1;
                                double_v_max += clippedOffsetY2;
                            }
                        }
                    }

                    //OK now we can safely set up UVs
                    uv[vertOffset + 0].x = double_u_min;
                    uv[vertOffset + 0].y = double_v_min;

                    uv[vertOffset + 1].x = double_u_min;
                    uv[vertOffset + 1].y = double_v_max;

                    uv[vertOffset + 2].x = double_u_max;
                    uv[vertOffset + 2].y = double_v_max;

                    uv[vertOffset + 3].x = double_u_max;
                    uv[vertOffset + 3].y = double_v_min;

                    if (!finalNoDrawThis)
                    {
                        //move the rect to the center of the particle
                        if (Parent.fullOffset)
                        {
                            // fullOffset scales the rect about the point (0.5, 0.5) and then adds
                            // the emitter offset: x 0.4 with scale 2 becomes (0.4 - 0.5) * 2 + 0.5
                            // = 0.3.
                            rect.x = (rect.x - 0.5f) * Parent.scale.x + 0.5f;
                            rect.y = (rect.y - 0.5f) * Parent.scale.y + 0.5f;
                            rect.w *= Parent.scale.x;
                            rect.h *= Parent.scale.y;
                            rect.x += Parent.offsetX;
                            rect.y += Parent.offsetY;
                        }
                        else
                        {
                            // Otherwise the rect is scaled about its own centre: width 0.2 with
                            // scale 1.5 becomes 0.3, and x moves left by half the growth, 0.05, so
                            // the centre stays put; no emitter offset is added in this branch.
                            float tempW = rect.w;
                            rect.w *= Parent.scale.x;
                            tempW = (rect.w - tempW) * 0.5f;
                            rect.x -= tempW;
                            float tempH = rect.h;
                            rect.h *= Parent.scale.y;
                            tempH = (rect.h - tempH) * 0.5f;
                            rect.y -= tempH;
                        }

                        //...we have to put the rect points rotated around that center point if the rotation isn't 0!
                        //NOTE: we need to scale it up first since we need to rotate and offset the RESOLUTION rescaled coordinates
                        rect.x *= Parent.emitterResolutionWidth;
                        // Scaling to emitter resolution before rotating keeps the rotation in
                        // pixel space; rotating the normalized rect first would shear the quad
                        // whenever the width and height resolutions differ.
                        rect.y *= Parent.emitterResolutionHeight;
                        rect.w *= Parent.emitterResolutionWidth;
                        rect.h *= Parent.emitterResolutionHeight;

                        verticies[vertOffset + 0].x = rect.x;
                        verticies[vertOffset + 0].y = rect.y;

                        // Corner 0 is (x, y), 1 is (x, y + h), 2 is (x + w, y + h) and 3 is (x +
                        // w, y); the triangles (0,1,2) and (0,2,3) below rely on this order, and z
                        // keeps the zero held by the freshly allocated array.
                        verticies[vertOffset + 1].x = rect.x;
                        verticies[vertOffset + 1].y = rect.y + rect.h;

                        verticies[vertOffset + 2].x = rect.x + rect.w;
                        verticies[vertOffset + 2].y = rect.y + rect.h;

                        verticies[vertOffset + 3].x = rect.x + rect.w;
                        verticies[vertOffset + 3].y = rect.y;

                        //do rotation, we have the rotation we need to do it on now
                        /*
                         * We can rotate around the center, since we can directly apply the global offset in the update
                         */
                        if (p.rotate != 0)
                        {
                            // A standard 2D rotation by p.rotate degrees about the quad centre is
                            // applied to each corner; it happens before the y flip, so the
                            // direction on screen is the mirror of the math convention.
                            float angle = p.rotate * Mathf.Deg2Rad;
                            float sin = Mathf.Sin(angle);
                            float cos = Mathf.Cos(angle);

                            Vector2 rPivot = new Vector2();
                            rPivot.x = rect.x + rect.w * 0.5f;
                            rPivot.y = rect.y + rect.h * 0.5f;

                            float xx;
                            float yy;

                            xx = verticies[vertOffset].x - rPivot.x;
                            yy = verticies[vertOffset].y - rPivot.y;
                            verticies[vertOffset].x = rPivot.x + (xx * cos - yy * sin);
                            verticies[vertOffset].y = rPivot.y + (xx * sin + yy * cos);

                            xx = verticies[vertOffset + 1].x - rPivot.x;
                            yy = verticies[vertOffset + 1].y - rPivot.y;
                            verticies[vertOffset + 1].x = rPivot.x + (xx * cos - yy * sin);
                            verticies[vertOffset + 1].y = rPivot.y + (xx * sin + yy * cos);

                            xx = verticies[vertOffset + 2].x - rPivot.x;
                            yy = verticies[vertOffset + 2].y - rPivot.y;
                            verticies[vertOffset + 2].x = rPivot.x + (xx * cos - yy * sin);
                            verticies[vertOffset + 2].y = rPivot.y + (xx * sin + yy * cos);

                            xx = verticies[vertOffset + 3].x - rPivot.x;
                            yy = verticies[vertOffset + 3].y - rPivot.y;
                            verticies[vertOffset + 3].x = rPivot.x + (xx * cos - yy * sin);
                            verticies[vertOffset + 3].y = rPivot.y + (xx * sin + yy * cos);
                        }

                        //...and finally flip it on y axis since the rendering will flip this - since we guide it in script so we have to flip our text
                        verticies[vertOffset + 0].y *= -1;
                        verticies[vertOffset + 1].y *= -1;
                        verticies[vertOffset + 2].y *= -1;
                        verticies[vertOffset + 3].y *= -1;
                    }
                    else
                    {
                        // Hidden particles collapse all four corners to the origin, giving
                        // zero-area triangles that draw nothing while the index layout stays
                        // fixed.
                        verticies[vertOffset] = verticies[vertOffset + 1] = verticies[vertOffset + 2] = verticies[vertOffset + 3] = new Vector3(0,0,0);
                    }

                    // Indices are written for every particle, hidden or not, so the triangle array
                    // always matches the vertex array.
                    int sI = i * 6;
                    triangles[sI + 0] = vertOffset + 0;
                    triangles[sI + 1] = vertOffset + 1;
                    triangles[sI + 2] = vertOffset + 2;

                    triangles[sI + 3] = vertOffset + 0;
                    triangles[sI + 4] = vertOffset + 2;
                    triangles[sI + 5] = vertOffset + 3;
                }

                // Vertices are written back before triangles because Unity checks triangle indices
                // against the mesh's current vertex count.
                Mesh.vertices = verticies;
                Mesh.uv = uv;
                Mesh.colors32 = colors;
                Mesh.triangles = triangles;
            }

            // This runs whether or not the geometry was regenerated.
            base.DoRebuild();
        }

        private void RebuildMeshArrays()
        {
            //NOTE: this only happens when the emitter particle amount changes, the colors will be overwritten in any case
            if (Mesh.vertexCount / 4 != m_parent.m_vParticleRenderList.Count)
            {
                // The arrays are sized at four entries per particle for vertices, UVs and colours
                // and at six per particle for indices.
                Mesh.vertices = new Vector3[m_parent.m_vParticleRenderList.Count * 4];
                Mesh.uv = new Vector2[m_parent.m_vParticleRenderList.Count * 4];
                Mesh.colors32 = new Color32[m_parent.m_vParticleRenderList.Count * 4];
                Mesh.triangles = new int[m_parent.m_vParticleRenderList.Count * 6];
            }
        }

        public void SetTexture(Texture2D texture)
        {
            // Only a real change flags Rebatch, so setting the same texture again causes no new
            // material lookup.
            if (m_texture != texture)
            {
                m_texture = texture;
                Rebatch = true;
            }
        }

        public Texture2D GetTexture()
        {
            return Texture;
        }

        protected override void Update()
        {
            base.Update();
            // A rebuild is requested every frame while any particle is alive, so the mesh follows
            // particle motion; with no particles the last mesh is left as it is and Draw skips it.
            if (Parent.m_vParticleRenderList.Count > 0)
            {
                Rebuild = true;
            }
        }

        public override void Draw(Vector2? pos, Foundation.RenderTransform rt)
        {
            // Nothing is drawn for an empty emitter, so the mesh left from the last live frame is
            // not shown.
            if (Parent.m_vParticleRenderList.Count > 0)
            {
                base.Draw(pos, rt);
            }
        }

        public override void PostDraw(Vector2? pos, Foundation.RenderTransform rt, PhantomRect? newClipRect)
        {
            if (Parent.m_vParticleRenderList.Count > 0)
            {
                // PostDraw is skipped under the same empty-list rule as Draw.
                base.PostDraw(pos, rt, newClipRect);
            }
        }

        public static NewPhantomParticleMeshRenderable Create(string name)
        {
            // This creates a new GameObject carrying only this component; the caller must still
            // assign Parent before the first Update.
            GameObject g = new GameObject(name);
            return g.AddComponent<NewPhantomParticleMeshRenderable>();
        }
    }
}
