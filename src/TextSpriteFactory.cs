/*
 * Builds single-character sprites from a font sheet laid out as a grid ten glyphs wide. Initialize
 * must run first: it stores the sprite batch, loads the sheet and fills the character-to-index
 * table; MakeLetter then turns a character's index into a source rectangle and wraps it in a
 * CharSprite. All state is static, so every caller shares one sheet, batch and table.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace MarioSprint0
{
    public static class TextSpriteFactory
    {
        /// <summary>
        /// Maps uppercase letters, digits 1 to 9 then 0, hyphen and space to their cell index in
        /// the sheet; filled only when Initialize gets a non-null game.
        /// </summary>
        private static Dictionary<char, int> myDictionary = new Dictionary<char, int>();
        private const int gridWidth = 8;
        private const int gridHeight = 11;
        private static SpriteBatch spriteBatch;
        private static Texture2D textSpriteSheet;

        public static void Initialize(Game game, SpriteBatch incrementSpriteBatch)
        {   
            spriteBatch = incrementSpriteBatch;
            
            // With a null game only the batch is stored and the table stays empty; calling this
            // twice with a game throws, since Dictionary.Add rejects keys already present.
            if (game != null)
            {
                textSpriteSheet = game.Content.Load<Texture2D>("MarioFont");
                myDictionary.Add('A', 0);
                myDictionary.Add('B', 1);
                myDictionary.Add('C', 2);
                myDictionary.Add('D', 3);
                myDictionary.Add('E', 4);
                myDictionary.Add('F', 5);
                myDictionary.Add('G', 6);
                myDictionary.Add('H', 7);
                myDictionary.Add('I', 8);
                myDictionary.Add('J', 9);
                myDictionary.Add('K', 10);
                myDictionary.Add('L', 11);
                myDictionary.Add('M', 12);
                myDictionary.Add('N', 13);
                myDictionary.Add('O', 14);
                myDictionary.Add('P', 15);
                myDictionary.Add('Q', 16);
                myDictionary.Add('R', 17);
                myDictionary.Add('S', 18);
                myDictionary.Add('T', 19);
                myDictionary.Add('U', 20);
                myDictionary.Add('V', 21);
                myDictionary.Add('W', 22);
                myDictionary.Add('X', 23);
                myDictionary.Add('Y', 24);
                myDictionary.Add('Z', 25);
                myDictionary.Add('1', 26);
                myDictionary.Add('2', 27);
                myDictionary.Add('3', 28);
                myDictionary.Add('4', 29);
                myDictionary.Add('5', 30);
                myDictionary.Add('6', 31);
                myDictionary.Add('7', 32);
                myDictionary.Add('8', 33);
                myDictionary.Add('9', 34);
                myDictionary.Add('0', 35);
                myDictionary.Add('-', 36);
                myDictionary.Add(' ', 37);
            }

        }

        public static CharSprite MakeLetter(char letter)
        {
            // Characters missing from the table, lowercase included, fall back to the space glyph;
            // this needs the table filled, because the fallback recurses on ' '.
            if (myDictionary.ContainsKey(letter))
            {
                int id;
                myDictionary.TryGetValue(letter, out id);
                // Index divided by ten gives the row and the remainder the column, with cells 8 by
                // 11 pixels holding a 7 by 10 glyph; e.g. 'K' is 10, giving row 1, column 0 and
                // Rectangle(0, 11, 7, 10).
                var Gridrect = new Rectangle((id % 10) * 8, ((int)Math.Floor(id/10.0)) * 11, 7, 10);
                return new CharSprite(spriteBatch, textSpriteSheet, Gridrect);
            }
            else
            {
                return MakeLetter(' ');
            }
            
        }


    }
}
