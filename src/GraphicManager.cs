using System.Collections.Generic;

namespace MarioSprint0
{
    static class GraphicManager
    {
        // List of graphics objects
        static List<IGraphic> spriteList = new List<IGraphic>();
        
        // Adds a graphic to the manager
        public static void AddGraphic(IGraphic graphic)
        {
            // Nothing here removes a graphic, so the list only grows.
            spriteList.Add(graphic);
        }

        // Calls for each graphic in the list to draw
        public static void Draw()
        {
            // A graphic that adds to the list during Draw or Update would break the foreach with
            // an exception.
            foreach (IGraphic graph in spriteList)
            {
                graph.Draw();
            }
        }
        // Calls for each graphic in the list to update
        public static void Update()
        {
            foreach (IGraphic graph in spriteList)
            {
                graph.Update();
            }
        }
    }
}
