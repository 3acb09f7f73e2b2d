// Play's commands: what Unity's player and inspector do for the game, one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Commands
{
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static bool quitting;

    static Commands()
    {
        Engine.SceneBuilder = Scenes.Build;
        Application.quitting += () => quitting = true;
    }

    /// <summary>Runs one command, then one frame (wait runs its own); answers false once the session should end.</summary>
    public static bool Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        if (words.Length == 0) return true;
        switch (words[0])
        {
            case "quit":
                return false;
            case "wait":
                Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
                return !quitting;
            case "load":
                SceneManager.LoadScene(rest);
                break;
            case "objects":
                foreach (GameObject o in Engine.objects.Where(o => o.transform.parent == null)) List(o, "");
                break;
            default:
                Call(words[0].Split('.'), rest);
                break;
        }
        Engine.Frame();
        return !quitting;
    }

    static void List(GameObject o, string indent)
    {
        Console.WriteLine(indent + o.name + (o.activeSelf ? " active " : " inactive ") + o.transform.position);
        foreach (Transform child in o.transform) List(child.gameObject, indent + "  ");
    }

    static void Call(string[] path, string rest)
    {
        Type type = typeof(Engine).Assembly.GetTypes().FirstOrDefault(t => t.Name == path[0]);
        object target = type != null && type.IsSubclassOf(typeof(Component)) ? UnityEngine.Object.FindObjectOfType(type) : null;
        if (type == null || path.Length < 2 || (target == null && type.IsSubclassOf(typeof(Component))))
        {
            Console.WriteLine("Nothing named " + string.Join(".", path) + " in this scene");
            return;
        }
        try
        {
            for (int i = 1; i < path.Length - 1; i++)
            {
                target = Member(type, path[i])?.GetValue(target) ?? throw new ArgumentException(path[i] + " is nothing");
                type = target.GetType();
            }
            string last = path[^1];
            string[] values = rest.Length == 0 ? new string[0] : rest.Split(' ');
            MethodInfo method = type.GetMethods(Members).FirstOrDefault(m => m.Name == last && Fits(m, values.Length));
            if (method != null)
            {
                ParameterInfo[] parameters = method.GetParameters();
                // A single parameter takes the whole rest, so names with spaces pass as one.
                if (parameters.Length == 1) values = new[] { rest };
                object[] args = parameters.Select((p, i) => i < values.Length ? Convert(values[i], p.ParameterType) : p.DefaultValue).ToArray();
                object result = method.Invoke(method.IsStatic ? null : target, args);
                if (method.ReturnType != typeof(void)) Console.WriteLine(result ?? "null");
                return;
            }
            Accessor member = Member(type, last) ?? throw new ArgumentException(last + " is not a member of " + type.Name);
            if (rest.Length == 0) Console.WriteLine(member.GetValue(target) ?? "null");
            else member.SetValue(target, Convert(rest, member.Type));
        }
        catch (Exception e)
        {
            Exception shown = e is TargetInvocationException ? e.InnerException : e;
            Console.WriteLine(shown.GetType().Name + ": " + shown.Message);
        }
    }

    static bool Fits(MethodInfo method, int count)
    {
        ParameterInfo[] parameters = method.GetParameters();
        return parameters.Length == 1 ? count >= 1 : count >= parameters.Count(p => !p.IsOptional) && count <= parameters.Length;
    }

    record Accessor(Type Type, Func<object, object> GetValue, Action<object, object> SetValue);

    static Accessor Member(Type type, string name)
    {
        for (Type t = type; t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, Members | BindingFlags.DeclaredOnly);
            if (field != null) return new Accessor(field.FieldType, field.GetValue, field.SetValue);
            PropertyInfo property = t.GetProperty(name, Members | BindingFlags.DeclaredOnly);
            if (property != null) return new Accessor(property.PropertyType, property.GetValue, property.SetValue);
        }
        return null;
    }

    /// <summary>A GameObject or Component value names a live GameObject; a Vector3 is three numbers.</summary>
    static object Convert(string text, Type type)
    {
        if (type == typeof(Vector3))
        {
            float[] n = text.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(n[0], n[1], n[2]);
        }
        if (type == typeof(GameObject) || type.IsSubclassOf(typeof(Component)))
        {
            GameObject named = Engine.objects.FirstOrDefault(o => o.name == text) ?? throw new ArgumentException("no object named " + text);
            return type == typeof(GameObject) ? named : named.GetComponent(type);
        }
        return type.IsEnum ? Enum.Parse(type, text) : System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
