/*
 * Builds the table of splatter presets keyed by an integer class number. SetupSplatterDetails
 * points the caller's variable at a fresh dictionary and fills it with one hand-configured
 * SplatterProp per key. It then appends entries from G.MasterSplatterDetailsList_FROM_XML whose
 * keys the code did not define. Each preset follows the same steps: create a new SplatterProp,
 * optionally apply a SplatterCat template, set texture sheet, animation ids, colour, lifetime,
 * scale, rotation and draw order, and add it under its ClassName. The hand-written entries go in
 * first, so they take precedence over XML entries with the same key.
 */
using System.Collections.Generic;

namespace SnowSurvival
{

    public sealed partial class PropSetup
    {
       

        /// <summary>
        /// The dictionary the caller passed in is never modified; the ref parameter is rebound to a
        /// new instance, so any other reference to the old dictionary keeps its old contents. The
        /// method throws ArgumentException if two hand-written presets share a key, because
        /// Dictionary.Add rejects duplicates. It throws NullReferenceException if
        /// G.MasterSplatterDetailsList_FROM_XML is null when the final foreach reaches it.
        /// </summary>
        public static void SetupSplatterDetails(ref Dictionary<int, SplatterProp> masterSplatterDetailsList)
        {
            // Replacing the dictionary rather than clearing it means each call yields a fresh
            // table, and no Add below can collide with entries left from an earlier call.
            masterSplatterDetailsList = new Dictionary<int, SplatterProp>();



            // Every preset starts from a new SplatterProp, so values assigned for one preset never
            // carry into the next. Any member not assigned keeps whatever default SplatterProp
            // gives it.
            SplatterProp sProp = new SplatterProp();
            // ClassName doubles as the dictionary key, and keys must be unique across the whole
            // method because Add throws on a repeat.
            sProp.ClassName = 166;
            // Only the first two presets set SplatterType, 1 and 2, and both pass -1 to
            // SetTextureSheet rather than a sheet index; every later preset leaves SplatterType
            // unassigned.
            sProp.SplatterType = 1;
            sProp.SetTextureSheet(-1);
            // The channels are set one at a time. R, G and B at 255 with A at 180 give a white
            // colour that is partly transparent, unlike the fully opaque 255 alpha used by most
            // other presets.
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 180;
            // SurvivalTickLength 0 paired with a FadeSpeed appears here and for keys 163 to 165.
            // Most presets use -1 instead, and a few use positive counts of 140, 200, 600 or 4000.
            sProp.SurvivalTickLength = 0;
            sProp.FadeSpeed = 4;
            sProp.UseRandomRotation = false;
            // DrawScale 2 is twice the scale of preset 167, which also differs in type, alpha and
            // by not setting FadeSpeed.
            sProp.DrawScale = 2;
            sProp.UseRandomDrawScale = false;

            // The DrawOrder values used in this method are 2, 4, 18, 20 and 21, and presets of one
            // kind mostly share a value.
            sProp.DrawOrder = 20;

            // Adding under sProp.ClassName keeps key and ClassName in agreement. Many later
            // presets write the key as a literal instead, which has to be kept equal to the
            // ClassName assigned above it.
            masterSplatterDetailsList.Add(sProp.ClassName, sProp);


            // Reassigning sProp to a new object leaves the preset already stored under 166
            // untouched.
            sProp = new SplatterProp();
            sProp.ClassName = 167;
            sProp.SplatterType = 2;
            sProp.SetTextureSheet(-1);
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            // White channels with alpha 255 are the same colour as Color.White, which some later
            // presets assign in one step.
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = 0;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;

            sProp.DrawOrder = 20;

            masterSplatterDetailsList.Add(sProp.ClassName, sProp);



            // Keys 151 to 162 are a run of twelve near-identical presets. Each uses its own
            // texture sheet, counting from 30 to 41 in step with the key, so 151 gets 30 and 162
            // gets 41. All twelve share animation id 37, DrawOrder 4, ground staining and random
            // rotation.
            sProp = new SplatterProp();
            sProp.ClassName = 151;
            sProp.SetTextureSheet(30);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            // The literal key must match the ClassName set above, here 151 and 151; a mismatch
            // would file the preset under a number other than its own ClassName.
            masterSplatterDetailsList.Add(151, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 152;
            sProp.SetTextureSheet(31);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(152, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 153;
            sProp.SetTextureSheet(32);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(153, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 154;
            sProp.SetTextureSheet(33);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(154, sProp);


            sProp = new SplatterProp();
            sProp.ClassName = 155;
            sProp.SetTextureSheet(34);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            // Preset 155 is the only one in the 151 to 162 run that assigns DrawScale; the other
            // eleven keep the SplatterProp default.
            sProp.DrawScale = 1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(155, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 156;
            sProp.SetTextureSheet(35);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(156, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 157;
            sProp.SetTextureSheet(36);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(157, sProp);


            sProp = new SplatterProp();
            sProp.ClassName = 158;
            sProp.SetTextureSheet(37);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(158, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 159;
            sProp.SetTextureSheet(38);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(159, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 160;
            sProp.SetTextureSheet(39);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(160, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 161;
            sProp.SetTextureSheet(40);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(161, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 162;
            sProp.SetTextureSheet(41);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 4;
            sProp.StainGround = true;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(162, sProp);


            // Keys 148 and 150 are configured identically, on sheet 285 at scale 1. Key 149
            // between them uses sheet 284 and a slightly larger DrawScale of 1.1. All three carry
            // animation ids 37 and 38 and DrawOrder 20.
            sProp = new SplatterProp();
            sProp.ClassName = 148;
            sProp.SetTextureSheet(285);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 20;
            masterSplatterDetailsList.Add(148, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 149;
            sProp.SetTextureSheet(284);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1.1f;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 20;
            masterSplatterDetailsList.Add(149, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 150;
            sProp.SetTextureSheet(285);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 20;
            masterSplatterDetailsList.Add(150, sProp);


            // Keys 163 to 165 share animation ids 46, 47 and 48, SurvivalTickLength 0 and
            // FadeSpeed 20, and differ only in texture sheet: 129, 132 and 134.
            sProp = new SplatterProp();
            sProp.ClassName = 163;
            sProp.SetTextureSheet(129);
            sProp.Animations.Add(46);
            sProp.Animations.Add(47);
            sProp.Animations.Add(48);
            sProp.DrawOrder = 20;
            sProp.SurvivalTickLength = 0;
            // FadeSpeed 20 is five times the 4 given to preset 166.
            sProp.FadeSpeed = 20;
            sProp.UseRandomRotation = false;
            masterSplatterDetailsList.Add(163, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 164;
            sProp.SetTextureSheet(132);
            sProp.Animations.Add(46);
            sProp.Animations.Add(47);
            sProp.Animations.Add(48);
            sProp.DrawOrder = 20;
            sProp.SurvivalTickLength = 0;
            sProp.FadeSpeed = 20;
            sProp.UseRandomRotation = false;
            masterSplatterDetailsList.Add(164, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 165;
            sProp.SetTextureSheet(134);
            sProp.Animations.Add(46);
            sProp.Animations.Add(47);
            sProp.Animations.Add(48);
            sProp.DrawOrder = 20;
            sProp.SurvivalTickLength = 0;
            sProp.FadeSpeed = 20;
            sProp.UseRandomRotation = false;
            masterSplatterDetailsList.Add(165, sProp);


            // Key 182 is the only preset that sets AnimationLooped, turning it off. It pairs that
            // with LowerFrameIntervalBase 0, DrawOrder 2 and a reduced DrawScale of 0.65.
            sProp = new SplatterProp();
            sProp.ClassName = 182;
            sProp.SetTextureSheet(137);
            sProp.Animations.Add(37);
            sProp.DrawOrder = 2;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 0.65f;
            sProp.LowerFrameIntervalBase = 0;
            sProp.AnimationLooped = false;
            masterSplatterDetailsList.Add(182, sProp);


            sProp = new SplatterProp();
            // ApplySplatterCat runs before the per-preset assignments, so every property set after
            // it overrides whatever the footprint category wrote to the prop. Moving the call
            // lower would let the category overwrite these values instead.
            ApplySplatterCat(SplatterCat.footprint, sProp);
            sProp.ClassName = 188;
            sProp.SetTextureSheet(288);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 0.95f;


            // BloodLevel_FadeDown is set on key 188 only, out of all presets in this method.
            sProp.BloodLevel_FadeDown = true;
            masterSplatterDetailsList.Add(188, sProp);


            // Presets 183 and 187 share sheet 289 and differ only in DrawScale, 1 against 2.
            // Unlike 188, they leave SurvivalTickLength and UseRandomRotation to the footprint
            // category or the defaults.
            sProp = new SplatterProp();
            ApplySplatterCat(SplatterCat.footprint, sProp);
            sProp.ClassName = 183;
            sProp.SetTextureSheet(289);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.DrawScale = 1f;

            masterSplatterDetailsList.Add(183, sProp);

            sProp = new SplatterProp();
            ApplySplatterCat(SplatterCat.footprint, sProp);
            sProp.ClassName = 187;
            sProp.SetTextureSheet(289);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.DrawScale = 2f;

            masterSplatterDetailsList.Add(187, sProp);

            // Preset 184 carries four animation ids, 37 to 40, on sheet 290. Presets 185 and 186
            // repeat that on sheet 291 at DrawScale 1 and 2.
            sProp = new SplatterProp();
            ApplySplatterCat(SplatterCat.footprint, sProp);
            sProp.ClassName = 184;
            sProp.SetTextureSheet(290);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.DrawScale = 1f;

            masterSplatterDetailsList.Add(184, sProp);


            sProp = new SplatterProp();
            ApplySplatterCat(SplatterCat.footprint, sProp);
            sProp.ClassName = 185;
            sProp.SetTextureSheet(291);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.DrawScale = 1f;
            masterSplatterDetailsList.Add(185, sProp);

            sProp = new SplatterProp();
            ApplySplatterCat(SplatterCat.footprint, sProp);
            sProp.ClassName = 186;
            sProp.SetTextureSheet(291);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.DrawScale = 2f;
            masterSplatterDetailsList.Add(186, sProp);


            // Preset 168 lists six animation ids, 37 to 42, the most of any preset here, and
            // combines random rotation with random draw scale.
            sProp = new SplatterProp();
            sProp.ClassName = 168;
            sProp.SetTextureSheet(140);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.Animations.Add(41);
            sProp.Animations.Add(42);
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = true;
            sProp.DrawOrder = 20;
            masterSplatterDetailsList.Add(168, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 169;
            sProp.SetTextureSheet(138);
            sProp.Animations.Add(37);
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            // Alpha 200 makes this white colour partly transparent. With DrawOrder 21 the preset
            // sits one step above the 20 used by 168.
            sProp.SplatterColour.A = 200;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = true;
            // LowerFrameIntervalBase takes values from 0 to 3 across this method; presets that
            // skip it keep the SplatterProp default.
            sProp.LowerFrameIntervalBase = 1;
            sProp.DrawOrder = 21;
            masterSplatterDetailsList.Add(169, sProp);

            // Presets 143 and 147 share sheet 158 and every other setting except DrawScale, 1.5
            // against 5. Both also turn on random draw scale.
            sProp = new SplatterProp();
            sProp.ClassName = 143;
            sProp.SetTextureSheet(158);
            sProp.Animations.Add(37);
            sProp.LowerFrameIntervalBase = 0;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.StainGround = true;
            // Color.White has R, G, B and A all at 255, the same result as the four separate
            // channel assignments used elsewhere.
            sProp.SplatterColour = Microsoft.Xna.Framework.Color.White;
            sProp.DrawScale = 1.5f;
            sProp.UseRandomDrawScale = true;
            sProp.UseRandomRotation = false;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(sProp.ClassName, sProp);


            sProp = new SplatterProp();
            sProp.ClassName = 147;
            sProp.SetTextureSheet(158);
            sProp.Animations.Add(37);
            sProp.LowerFrameIntervalBase = 0;
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.StainGround = true;
            sProp.SplatterColour = Microsoft.Xna.Framework.Color.White;
            sProp.DrawScale = 5f;
            sProp.UseRandomDrawScale = true;
            sProp.UseRandomRotation = false;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(sProp.ClassName, sProp);



            // Presets 170 and 171 share sheet 47 and animation ids 37 to 40. They differ in
            // rotation, scale, random scaling and colour.
            sProp = new SplatterProp();
            sProp.ClassName = 170;
            sProp.SetTextureSheet(47);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = false;
            sProp.StainGround = true;
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.DrawScale = 0.65f;
            sProp.UseRandomDrawScale = true;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(170, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 171;
            sProp.SetTextureSheet(47);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            sProp.StainGround = true;
            // All four channels at 155 give every channel about 61 percent of full (155 of 255).
            // This is the only preset here whose R, G and B are below 255.
            sProp.SplatterColour.R = 155;
            sProp.SplatterColour.B = 155;
            sProp.SplatterColour.G = 155;
            sProp.SplatterColour.A = 155;
            sProp.DrawScale = 0.75f;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(171, sProp);


            // Preset 172 adds no Animations entries and has a positive SurvivalTickLength of 140,
            // unlike the -1 used by its neighbours.
            sProp = new SplatterProp();
            sProp.ClassName = 172;
            sProp.SetTextureSheet(48);
            sProp.SurvivalTickLength = 140;
            sProp.UseRandomRotation = false;
            sProp.StainGround = true;
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(172, sProp);



            // In the blood presets, SetTextureSheet is called before ApplySplatterCat in some
            // entries and after it in others. Whatever both calls write, the later call's value is
            // the one kept.
            sProp = new SplatterProp();
            sProp.ClassName = 175;
            sProp.SetTextureSheet(170);
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomDrawScale = true;
            sProp.DrawScale = 1.2f;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(175, sProp);


            // Preset 176 sets no SurvivalTickLength, leaving it to the blood_red category or the
            // default, and uses DrawOrder 20.
            sProp = new SplatterProp();
            sProp.ClassName = 176;
            sProp.SetTextureSheet(173);
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.LowerFrameIntervalBase = 0;
            // StainGround false is assigned after the category is applied, so it replaces any
            // value the category set; preset 179 does the same.
            sProp.StainGround = false;
            sProp.UseRandomDrawScale = true;
            sProp.DrawOrder = 20;
            masterSplatterDetailsList.Add(176, sProp);


            // Presets 177 and 180 are configured alike, with DrawScale 0.75 and random rotation,
            // but on sheets 170 and 172.
            sProp = new SplatterProp();
            sProp.ClassName = 177;
            sProp.SetTextureSheet(170);
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.SurvivalTickLength = -1;
            sProp.DrawScale = 0.75f;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(177, sProp);

            // Presets 173 and 174 both use only animation ids 37 and 39, DrawOrder 2 and
            // blood_red. They differ in sheet, 170 against 172, and in DrawScale, 1.75 against 6.
            sProp = new SplatterProp();
            sProp.ClassName = 173;
            sProp.SetTextureSheet(170);
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(39);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            sProp.DrawScale = 1.75f;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(173, sProp);

            // Presets 178 and 179 are the only two that apply blood_yellow. Presets 180 and 174
            // use sheet 172 like 178 but apply blood_red.
            sProp = new SplatterProp();
            sProp.ClassName = 178;
            sProp.SetTextureSheet(172);
            ApplySplatterCat(SplatterCat.blood_yellow, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(178, sProp);


            sProp = new SplatterProp();
            sProp.ClassName = 179;
            sProp.SetTextureSheet(171);
            ApplySplatterCat(SplatterCat.blood_yellow, sProp);
            sProp.Animations.Add(37);
            sProp.LowerFrameIntervalBase = 1;
            sProp.StainGround = false;
            sProp.DrawOrder = 20;
            masterSplatterDetailsList.Add(179, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 180;
            sProp.SetTextureSheet(172);
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(38);
            sProp.Animations.Add(39);
            sProp.Animations.Add(40);
            sProp.SurvivalTickLength = -1;
            sProp.DrawScale = 0.75f;
            sProp.UseRandomRotation = true;
            masterSplatterDetailsList.Add(180, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 174;
            sProp.SetTextureSheet(172);
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.Animations.Add(37);
            sProp.Animations.Add(39);
            sProp.SurvivalTickLength = -1;
            sProp.UseRandomRotation = true;
            sProp.DrawScale = 6f;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(174, sProp);








            // Presets 109 and 110 share sheet 174 and differ only in DrawScale, 0.75 against 1.
            sProp = new SplatterProp();
            sProp.ClassName = 109;
            sProp.SetTextureSheet(174);
            sProp.Animations.Add(37);
            sProp.SplatterColour = Microsoft.Xna.Framework.Color.White;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = true;
            sProp.DrawScale = 0.75f;
            sProp.UseRandomDrawScale = false;
            sProp.LowerFrameIntervalBase = 0;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(109, sProp);


            sProp = new SplatterProp();
            sProp.ClassName = 110;
            sProp.SetTextureSheet(174);
            sProp.Animations.Add(37);
            sProp.SplatterColour = Microsoft.Xna.Framework.Color.White;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = true;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.LowerFrameIntervalBase = 0;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(110, sProp);

            // Preset 103 adds no Animations and sets no colour, so both stay at the SplatterProp
            // defaults.
            sProp = new SplatterProp();
            sProp.ClassName = 103;
            sProp.SetTextureSheet(46);
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(103, sProp);




            // Preset 107 is the only one using animation ids 47 to 51 together, with
            // LowerFrameIntervalBase 2.
            sProp = new SplatterProp();
            sProp.ClassName = 107;
            sProp.SetTextureSheet(55);
            sProp.Animations.Add(47);
            sProp.Animations.Add(48);
            sProp.Animations.Add(49);
            sProp.Animations.Add(50);
            sProp.Animations.Add(51);
            sProp.LowerFrameIntervalBase = 2;
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(107, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 133;
            sProp.SetTextureSheet(74);
            sProp.Animations.Add(46);
            sProp.LowerFrameIntervalBase = 3;
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(133, sProp);


            // Preset 112 matches preset 133 apart from its sheet and a positive SurvivalTickLength
            // of 600 in place of -1.
            sProp = new SplatterProp();
            sProp.ClassName = 112;
            sProp.SetTextureSheet(56);
            sProp.Animations.Add(46);
            sProp.LowerFrameIntervalBase = 3;
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = 600;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(112, sProp);

            // Presets 131 and 127 use DrawOrder 18, as does 142. They differ in sheet and
            // animation id: 73 with 46, against 71 with 47.
            sProp = new SplatterProp();
            sProp.ClassName = 131;
            sProp.SetTextureSheet(73);
            sProp.Animations.Add(46);
            sProp.LowerFrameIntervalBase = 2;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 18;
            masterSplatterDetailsList.Add(131, sProp);



            sProp = new SplatterProp();
            sProp.ClassName = 127;
            sProp.SetTextureSheet(71);
            sProp.Animations.Add(47);
            sProp.LowerFrameIntervalBase = 2;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 18;
            masterSplatterDetailsList.Add(127, sProp);


            // Here ApplySplatterCat runs before SetTextureSheet, the reverse of the order used for
            // 175 to 180.
            sProp = new SplatterProp();
            sProp.ClassName = 181;
            ApplySplatterCat(SplatterCat.blood_red, sProp);
            sProp.SetTextureSheet(175);
            sProp.Animations.Add(37);
            sProp.LowerFrameIntervalBase = 3;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(sProp.ClassName, sProp);



            // Presets 135 and 136 share sheet 75 and differ only in animation id, 46 against 47.
            sProp = new SplatterProp();
            sProp.ClassName = 135;
            sProp.SetTextureSheet(75);
            sProp.Animations.Add(46);
            sProp.LowerFrameIntervalBase = 2;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(135, sProp);


            sProp = new SplatterProp();
            sProp.ClassName = 136;
            sProp.SetTextureSheet(75);
            sProp.Animations.Add(47);
            sProp.LowerFrameIntervalBase = 2;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = true;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(136, sProp);


            // Preset 117 uses animation id 60 and has the largest positive SurvivalTickLength in
            // the table, 4000.
            sProp = new SplatterProp();
            sProp.ClassName = 117;
            sProp.SetTextureSheet(61);
            sProp.Animations.Add(60);
            sProp.LowerFrameIntervalBase = 1;
            sProp.SplatterColour.R = 255;
            sProp.SplatterColour.B = 255;
            sProp.SplatterColour.G = 255;
            sProp.SplatterColour.A = 255;
            sProp.SurvivalTickLength = 4000;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 4;
            masterSplatterDetailsList.Add(117, sProp);

            // Presets 139 and 140 share sheet 77. Preset 139 pairs SurvivalTickLength 200 with
            // FadeSpeed 255, the largest fade value here, while 140 uses -1.
            sProp = new SplatterProp();
            sProp.ClassName = 139;
            sProp.SetTextureSheet(77);
            sProp.Animations.Add(47);
            sProp.LowerFrameIntervalBase = 2;
            sProp.SurvivalTickLength = 200;
            sProp.FadeSpeed = 255;
            sProp.StainGround = false;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(139, sProp);

            sProp = new SplatterProp();
            sProp.ClassName = 140;
            sProp.SetTextureSheet(77);
            sProp.Animations.Add(46);
            sProp.LowerFrameIntervalBase = 3;
            // PauseBeforeDraw is set on this preset only; all others keep its default.
            sProp.PauseBeforeDraw = 248;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = false;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 2;
            masterSplatterDetailsList.Add(140, sProp);

            // Preset 142 is the only one using animation id 61.
            sProp = new SplatterProp();
            sProp.ClassName = 142;
            sProp.SetTextureSheet(78);
            sProp.Animations.Add(61);
            sProp.LowerFrameIntervalBase = 3;
            sProp.SurvivalTickLength = -1;
            sProp.StainGround = false;
            sProp.UseRandomRotation = false;
            sProp.DrawScale = 1;
            sProp.UseRandomDrawScale = false;
            sProp.DrawOrder = 18;
            masterSplatterDetailsList.Add(142, sProp);



            // Entries loaded from XML are added where no entry with the same key exists yet.
            foreach (KeyValuePair<int, SplatterProp> kvp in G.MasterSplatterDetailsList_FROM_XML)
            {
                // The ContainsKey check keeps the hand-written preset when the XML has the same
                // key, and it stops Add from throwing on that duplicate. For example, an XML entry
                // for 151 is skipped, while one for 200 is added.
                if (!masterSplatterDetailsList.ContainsKey(kvp.Key))
                {
                    // The loop reads the XML collection when this method runs, so only entries
                    // already in it at that moment become part of the table.
                    masterSplatterDetailsList.Add(kvp.Key, kvp.Value);
                }
            }
        }
    }


}
