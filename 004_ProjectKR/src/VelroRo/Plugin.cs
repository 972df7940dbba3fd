/*
 * Declares a Plugin class that has no members.
 */
using Newtonsoft.Json;

using Xamarin.Forms;

using CommonLib;

namespace VelroRo
{
    public class Plugin
    {

    }
}
