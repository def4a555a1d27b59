/*
 * Turns a string into a row of character sprites from TextSpriteFactory and draws them left to
 * right. Letters are uppercased before lookup, so case does not matter, and characters without a
 * glyph become spaces. The size queries assume every glyph matches the first one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Linq;

namespace MarioSprint0
{
    public class WordSprite
    {
        
        private List<CharSprite> charList;

        public WordSprite(string word)
        {
            charList = new List<CharSprite>();
             // A null word leaves the list empty, so Draw shows nothing and both sizes are 0.
             if(word != null)
             {
                char[] arrr = word.ToCharArray();
                for(int i = 0; i < arrr.Length; i++)
                {
                    CharSprite newLetter = TextSpriteFactory.MakeLetter(char.ToUpper(arrr[i]));
                    charList.Add(newLetter);
                }
             }
            
        }

        public void Draw(Vector2 position)
        {
            float currentX = position.X;
            float currentY = position.Y;
            foreach(CharSprite pic in charList)
            {
                pic.Draw(new Vector2(currentX, currentY));
                // Each glyph starts where the previous one ended, and all share the same Y.
                currentX += pic.Width;
            }
        }

        public int GetWidth()
        {
            if(charList.Count > 0)
            {
                // Count times the first glyph's width, e.g. five glyphs of width 7 give 35.
                return charList.Count * charList.ElementAt(0).Width;
            }
            else
            {
                return 0;
            }
            
        }

        public int GetHeight()
        {
            if(charList.Count > 0)
            {
                return charList.ElementAt(0).Height;
            }
            else
            {
                return 0;
            }
        }


    }
}
