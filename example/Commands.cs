// Turns typed commands into what Unity's input, UI and physics would deliver (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Commands
{
    public static void Run(string line)
    {
        // Splitting on spaces and dropping empty entries makes extra spaces harmless, and a blank
        // line yields no words and is ignored.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        try
        {
            // A missing word, a bad number or an unknown object throws, and the catch below prints
            // the error with its line, so one bad command never stops the ones after it.
            switch (w[0])
            {
                case "load":
                    Application.LoadLevel(w[1]);
                    break;
                case "click":
                    // A fourth word is sent as an int argument, so "click Store Select 2" calls
                    // Select(2) on every script of Store.
                    if (w.Length > 3)
                        Find(w[1]).SendMessage(w[2], int.Parse(w[3]));
                    else
                        Find(w[1]).SendMessage(w[2]);
                    break;
                case "enter":
                case "exit":
                    // The first named object receives OnTriggerEnter or OnTriggerExit, and the
                    // second object's collider is passed to it.
                    Touch(Find(w[1]), Find(w[2]).GetComponent<Collider>(), w[0] == "enter");
                    break;
                case "shoot":
                    // The bullet needs no collider because it is the receiver; its Bullet script
                    // acts on whatever object owns the named target's collider.
                    GameObject bullet = new GameObject("Bullet");
                    bullet.AddComponent<Bullet>();
                    try
                    {
                        Touch(bullet, Find(w[1]).GetComponent<Collider>(), true);
                    }
                    catch
                    {
                        // Without this, a failed contact would leave a live Bullet among the
                        // engine's objects.
                        Object.Destroy(bullet);
                        throw;
                    }
                    break;
                case "key":
                    Engine.Press(Enum.Parse<KeyCode>(w[1]));
                    break;
                case "wait":
                    // The invariant culture makes "0.5" parse the same on every locale, and the
                    // seconds are played as frames of Engine.Step.
                    Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                    break;
                case "pref":
                    PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
                    break;
                case "get":
                    Console.WriteLine(Get(w[1], w[2], w[3]));
                    break;
                case "show":
                    Console.WriteLine("Scene: " + Engine.LoadedScene);
                    foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Text>()))
                        Console.WriteLine(g.name + ": " + g.GetComponent<Text>().text);
                    break;
                default:
                    Console.WriteLine("Error: unknown command: " + line);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Error: " + line + ": " + e.Message);
        }
    }

    /// <summary>
    /// This matches inactive objects too, and with duplicate names the earliest created object
    /// wins.
    /// </summary>
    static GameObject Find(string name) =>
        Engine.Objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object named " + name);

    static void Touch(GameObject target, Collider other, bool enter)
    {
        if (other == null || !Engine.Contact(target, other, enter))
            throw new InvalidOperationException("no contact: " + target.name + " and the other must be active, the other with a collider");
    }

    static object Get(string name, string component, string member)
    {
        GameObject g = Find(name);
        // The word "GameObject" reads the object itself; any other word is matched against a
        // component's class name or the name of a base class.
        object holder = component == "GameObject" ? g : g.GetComponent(component) ?? throw new ArgumentException(name + " has no " + component);
        const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        Type type = holder.GetType();
        FieldInfo field = type.GetField(member, any);
        PropertyInfo property = type.GetProperty(member, any);
        if (field == null && property == null)
            throw new ArgumentException(component + " has no member " + member);
        // A field is tried before a property of the same name.
        return field != null ? field.GetValue(holder) : property.GetValue(holder);
    }
}
