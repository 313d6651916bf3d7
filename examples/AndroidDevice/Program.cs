// Runs the device example: reads what the user does, one line at a time, and prints the screen after each.
//   type <Field> <text>     text typed into the field bound to that view model field
//   scan <Field> <text>     the same, with the Enter that DataWedge sends after a barcode
//   tap <Method> [<ListField> <index>]   a button (or a spinner item), or a row of a list ("1/0" for nested rows)
//   camera <text>           the next barcode the camera sees
//   photo <file>            the next picture the camera takes
//   back | quit             an empty line only looks at the screen again
// A Confirm dialog reads y/n from the next line.
using System;

namespace AndroidDevice
{
    public static class Program
    {
        public static void Main()
        {
            var device = new Device();
            device.Start();
            Console.WriteLine(device.Screen());
            string line;
            while (device.IsRunning && (line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    device.Idle();
                    Console.WriteLine(device.Screen());
                    continue;
                }
                try
                {
                    switch (words[0])
                    {
                        case "type": device.Type(words[1], words.Length > 2 ? words[2] : ""); break;
                        case "scan": device.Scan(words[1], words.Length > 2 ? words[2] : ""); break;
                        case "tap":
                            var rest = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                            device.Tap(rest[1], rest.Length > 3 ? rest[2] : null, rest.Length > 3 ? rest[3] : null);
                            break;
                        case "camera": device.Camera(words.Length > 1 ? line.Trim().Substring(7) : ""); break;
                        case "photo": device.Photo(line.Trim().Substring(6)); break;
                        case "back": device.Back(); break;
                        case "quit": return;
                        default: Console.WriteLine("? type | scan | tap | camera | photo | back | quit"); break;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("[error] " + e.GetBaseException().Message);
                }
                Console.WriteLine(device.Screen());
            }
        }
    }
}
