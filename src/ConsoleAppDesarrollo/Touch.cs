using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace ConsoleAppDesarrollo
{
    // The start's touches, delivered as a finger would: EasyTouch's events and the Input mouse.
    partial class Program
    {
        const int dragFrames = 8;

        // `tap NAME`: touches the active object NAME (or the block R,C of the tower, or of the prototype at its face) at its
        // screen point (its position on a canvas or without a main camera, else where the main camera sees it), lifts the
        // finger, then runs one frame.
        static string Tap(string name)
        {
            var touched = Active(name) ?? GridBlock(name) ?? PrototypeBlockAt(name);
            if (touched == null) return "no active object " + name;
            Vector2 point = Camera.main == null || touched.GetComponentInParent<Canvas>() != null
                ? (Vector2)touched.transform.position : (Vector2)Camera.main.WorldToScreenPoint(touched.transform.position);
            Input.SetMouse(point, true);
            EasyTouch.TouchDown(new Gesture { pickedObject = touched, position = point, startPosition = point });
            Input.SetMouse(point, false);
            EasyTouch.TouchUp(new Gesture { pickedObject = touched, position = point, startPosition = point });
            Engine.Step();
            return "tapped " + name;
        }

        // `drag DX DY`: from where the mouse is, a finger moves that many pixels over eight frames and lifts.
        static string Drag(string arg)
        {
            var d = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            if (d.Length != 2) return "drag DX DY";
            Vector2 start = Input.mousePosition, position = start, step = new Vector2(d[0], d[1]) / dragFrames;
            var picked = new Gesture { position = start }.GetCurrentPickedObject();
            Gesture Now(Vector2 delta) => new Gesture { pickedObject = picked, position = position, startPosition = start, deltaPosition = delta };
            Input.SetMouse(start, true);
            EasyTouch.TouchDown(Now(Vector2.zero));
            EasyTouch.DragStart(Now(Vector2.zero));
            Engine.Step();
            for (int i = 0; i < dragFrames; i++)
            {
                position += step;
                Input.SetMouse(position, true);
                EasyTouch.TouchDown(Now(step));
                EasyTouch.Drag(Now(step));
                Engine.Step();
            }
            Input.SetMouse(position, false);
            EasyTouch.DragEnd(Now(Vector2.zero));
            EasyTouch.TouchUp(Now(Vector2.zero));
            Engine.Step();
            return "dragged " + arg;
        }
    }
}
