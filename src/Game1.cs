using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input.Touch;

namespace MarioSprint0
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        private GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        static Texture2D background1;
        static Texture2D background2;

        static Texture2D castle;
        private Level level = new Level();

        /// <summary>
        /// This constructor initializes the default game
        /// </summary>
        public Game1()
        {
            
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = Constant.Resolution;
            // The width keeps 16:9 with the configured height, e.g. 720 gives 1280.
            graphics.PreferredBackBufferWidth = (int)(16 * ((float)Constant.Resolution / 9));
            Content.RootDirectory = "Content";
         
        }

        /// <summary>
        /// Create all factories. 
        /// Load Level 1-1. 
        /// Add to ControllerCommandHandler.
        /// Initialize the camera.
        /// </summary>
        protected override void Initialize()
        {
            // The factories share this sprite batch, so it must exist before they are initialized.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            BlockFactory.Initialize(this, spriteBatch);
            MarioFactory.Initialize(this,spriteBatch);
            EnemyFactory.Initialize(this, spriteBatch);
            ItemFactory.Initialize(this, spriteBatch);
            TextSpriteFactory.Initialize(this, spriteBatch);
            // Sounds load before the level, since loading may start music.
            SoundFactory.Initialize(this);

            // The controller needs fresh lists before level.Load adds objects to them.
            ObjectController.Initialize(level);
            level.Load();


            ControllerCommandHandler.Initialize(this, level);
            Camera.Initialize();

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            background1 = Content.Load<Texture2D>("BackgroundLeft");
            background2 = Content.Load<Texture2D>("BackgroundRight");

            castle = Content.Load<Texture2D>("castle");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Calls level.Update()
        /// and ControllerCommandHandler.Update()
        /// </summary>
        /// <param name="gameTime"></param>
        protected override void Update(GameTime gameTime)
        {
        
            // Game state updates before input is read, so commands take effect next frame.
            level.Update();
            ControllerCommandHandler.Update();
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            
            level.Draw(spriteBatch, background1, background2, castle);
            base.Draw(gameTime);

        }

    }
}
