// Stand-in: XNA 4.0's GamerServices, Net and Storage namespaces, which MonoGame does not have.
// The game's files name them in using lines and use nothing in them, so they are declared empty.
namespace Microsoft.Xna.Framework.GamerServices
{
}

namespace Microsoft.Xna.Framework.Net
{
}

namespace Microsoft.Xna.Framework.Storage
{
}
