/*
 * Names three input kinds, letters, numbers and mixed characters, with values zero to two.
 */
using System.Windows.Forms;

namespace Zenrilin.Library.Model
{
    public enum TextBoxExType { Letters = 0, Numbers = 1, MixedChars = 2 }
}
