/*
 * Builds animated enemy sprites from one shared enemy sprite sheet. Initialize loads the sheet and
 * stores the sprite batch, and it has to run before any Make method, because until then both
 * static fields are null and every sprite would be built with nulls. Each Make method picks a
 * frame count and a source rectangle on the sheet and returns a new AnimatedSprite, so each caller
 * gets its own instance. The frameCount and enemySprite fields are only scratch storage,
 * overwritten on every call.
 */
using Microsoft.Xna.Framework; using Microsoft.Xna.Framework.Audio; using Microsoft.Xna.Framework.Content; using Microsoft.Xna.Framework.GamerServices; using Microsoft.Xna.Framework.Graphics; using Microsoft.Xna.Framework.Input; using Microsoft.Xna.Framework.Media; using System; using System.Collections.Generic; using System.Linq; using System.Net; using System.Text; using System.Threading.Tasks;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace MarioSprint0
{
public static class EnemyFactory
{
    /// <summary>
    /// Frame width in pixels shared by every Goomba, Koopa, shell and Hunter sprite; the two
    /// crawler sprites use 16 instead.
    /// </summary>
    public const int Width = 17;
    /// <summary>
    /// Frame heights in pixels for each enemy row; Koopa frames are 24 high, while Goomba and shell
    /// frames are 16.
    /// </summary>
    public const int GoombaHeight = 16;
    public const int KoopaHeight = 24;
    public const int ShellHeight = 16;
    public const int HunterHeight = 18;

    private static SpriteBatch spriteBatch;
    private static Texture2D enemySpriteSheet;

    private static IAnimatedSprite enemySprite;
    private static int frameCount;

    public static void Initialize(Game game, SpriteBatch IncrementSpriteBatch) {
        // With a null game nothing is loaded, and the fields keep their previous values.
        if (game != null)
        {
            enemySpriteSheet = game.Content.Load<Texture2D>("EnemySpriteSheet");
            spriteBatch = IncrementSpriteBatch;
        }
    }

    public static IAnimatedSprite MakeLeftMovingGoomba() {
        frameCount = 2;
        // Left- and right-moving Goombas use the same rectangle, so they look identical.
        Rectangle getRectangle = new Rectangle(0, 84, Width, GoombaHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;
    }

    public static IAnimatedSprite MakeRightMovingGoomba(){        
        frameCount = 2;
        Rectangle getRectangle = new Rectangle(0, 84, Width, GoombaHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;
    }

    public static IAnimatedSprite MakeDeadGoomba()
    {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(0, 102, Width, GoombaHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle);
        return enemySprite;
    }

    public static IAnimatedSprite MakeBumpedGoomba()
    {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(0, 118, Width, GoombaHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle);
        return enemySprite;
    }

    public static IAnimatedSprite MakeLeftMovingKoopa() {
        frameCount = 2;
        // Right-moving Koopa frames start at Y 25, one pixel below the end of this 24-pixel-high
        // row.
        Rectangle getRectangle = new Rectangle(0, 0, Width, KoopaHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;
    }

    public static IAnimatedSprite MakeRightMovingKoopa(){
        frameCount = 2;
        Rectangle getRectangle = new Rectangle(0, 25, Width, KoopaHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;
    }    

    public static IAnimatedSprite MakeEmergingFromShellKoopa() {
        frameCount = 2;
        // Emerging uses the 16-pixel shell height but two frames, unlike the single-frame shells.
        Rectangle getRectangle = new Rectangle(0, 50, Width, ShellHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;        
    }   
    
    public static IAnimatedSprite MakeRightMovingShell() {
        frameCount = 1;
        // The right-moving, left-moving and idle shells share this one-frame rectangle at (0, 67),
        // and the bumped Koopa reads from X 16 on the same row.
        Rectangle getRectangle = new Rectangle(0, 67, Width, ShellHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;        
    }   

    public static IAnimatedSprite MakeBumpedKoopa() {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(16, 67, Width, ShellHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle);
        return enemySprite;
    }   

    public static IAnimatedSprite MakeLeftMovingShell() {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(0, 67, Width, ShellHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;        
    }   
    
    public static IAnimatedSprite MakeIdelShell() {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(0, 67, Width, ShellHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;        
    }
    
    public static IAnimatedSprite MakeMovingHunter() {
        // Hunter frames are 18 pixels high and start at Y 135, below the bumped Goomba row at 118.
        frameCount = 2;
        Rectangle getRectangle = new Rectangle(0, 135, Width, HunterHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle); 
        return enemySprite;
    }

    public static IAnimatedSprite MakeBumpedHunter()
    {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(0, 153, Width, HunterHeight);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle);
        return enemySprite;
    }

    public static IAnimatedSprite MakeWallCrawler()
    {
        frameCount = 2;
        // The wall crawler and the bumped crawler share this 16 by 16 rectangle and differ only in
        // frame count, two versus one.
        Rectangle getRectangle = new Rectangle(0, 172, 16, 16);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle);
        return enemySprite;
    }

    public static IAnimatedSprite MakeBumpedCrawler()
    {
        frameCount = 1;
        Rectangle getRectangle = new Rectangle(0, 172, 16, 16);
        enemySprite = new AnimatedSprite(spriteBatch, enemySpriteSheet, frameCount, getRectangle);
        return enemySprite;
    }
    
    }
}
