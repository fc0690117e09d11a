/*
 * Defines a Button subclass that adds no members of its own.
 */
using System.Windows.Controls;

namespace Tastebooky
{
    public class TileButton : Button
    {
    }
}
