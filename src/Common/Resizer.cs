using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace HttpDoor.Common
{
    class Resizer
    {
        ArrayList collection;

        /// <summary>
        /// Kept only as a plain size record.
        /// </summary>
        public Size WindowSize = new Size();

        public Resizer()
        {
            collection = new ArrayList();
        }

        /// <summary>
        /// Turning AutoSize on lets each group box grow to fit its content.
        /// </summary>
        public void AddElement(GroupBox element)
        {
            collection.Add(element);
            element.AutoSize = true;
        }

        public struct Size
        { 
            public int Height;
            public int Width;
        }

    }
}
