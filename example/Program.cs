// Plays Unity's part, as the scene would: builds the objects it holds, calls Start as Unity does,
// then hands each typed choice, 1 or 2, to a button's click until the end canvas is shown.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static GameManager LoadScene(){
        GameManager gameManager = new GameObject().AddComponent<GameManager>();
        gameManager.mainText = new GameObject().AddComponent<Text>();
        gameManager.option1 = CreateButton();
        gameManager.option2 = CreateButton();
        gameManager.canvas = new GameObject();
        gameManager.canvas.AddComponent<Canvas>();
        // Start is non-public, so it is found by reflection and invoked with no arguments, after
        // all references are set, as Unity would.
        typeof(GameManager).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gameManager, null);
        return gameManager;
    }

    static Button CreateButton(){
        Button button = new GameObject().AddComponent<Button>();
        // The label goes on a child object, so the button's text is later reached through
        // GetComponentInChildren.
        new GameObject().AddComponent<Text>().transform.SetParent(button.transform);
        return button;
    }

    public static void Main(){
        GameManager gameManager = LoadScene();
        // The Canvas component starts enabled, so this loop runs only once Start has disabled it;
        // it ends when a choice enables it again.
        while(!gameManager.canvas.GetComponent<Canvas>().enabled){
            Console.WriteLine(gameManager.mainText.text);
            Console.WriteLine("\n1. " + gameManager.option1.GetComponentInChildren<Text>().text);
            Console.WriteLine("2. " + gameManager.option2.GetComponentInChildren<Text>().text);
            Console.Write("> ");
            // At end of input ReadLine returns null, and Main then returns without printing the
            // end message.
            string choice = Console.ReadLine()?.Trim();
            if(choice == null){
                return;
            }
            // Any other answer clicks nothing and the same screen is printed again.
            if(choice == "1"){
                gameManager.Button1Clicked();
            }
            else if(choice == "2"){
                gameManager.Button2Clicked();
            }
            Console.WriteLine();
        }
        Console.WriteLine("The end screen is shown.");
    }
}
