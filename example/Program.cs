// The engine's part: lays out the app's scene as the inspector would, types the login (the first argument),
// clicks Confirm and plays frames until the app quits or two minutes pass.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	// Sets a script's serialized private field, as the inspector does.
	private static void Set(object script, string field, object value)
	{
		// A public or misspelled field is not found, and the null result throws.
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
	}

	public static void LoadScene(string appKey)
	{
		// Clears the previous scene so Find cannot return objects from an earlier load.
		Engine.NewScene();
		GameObject services = new GameObject("Services");
		services.AddComponent<GoogleAnalytics>();
		services.AddComponent<AnalyticsAutoStart>();
		Set(services.AddComponent<AppodealAutoStart>(), "appKey", appKey);

		GameObject canvas = new GameObject("Canvas");
		GameObject mainPanel = new GameObject("MainPanel", canvas);
		GameObject loadingPanel = new GameObject("LoadingPanel", canvas);
		GameObject errorPanel = new GameObject("ErrorPanel", canvas);
		PanelsController panels = canvas.AddComponent<PanelsController>();
		// OffPanel and OnPanel index this array: 0 is MainPanel, 1 is LoadingPanel.
		Set(panels, "panels", new[] { mainPanel, loadingPanel });
		Set(panels, "errorPanel", errorPanel);

		Image barLoad = new GameObject("BarLoad", loadingPanel).AddComponent<Image>();
		barLoad.rectTransform.rect.width = 400f;
		BarLoader loader = loadingPanel.AddComponent<BarLoader>();
		Set(loader, "barLoad", barLoad);
		Set(loader, "objectForCall", services);
		Set(loader, "method", "ShowNonSkipVideo");
		// Hidden after setup, so BarLoader gets no Start or Update until the panel is switched on.
		loadingPanel.SetActive(false);

		MainPanelUIController controller = mainPanel.AddComponent<MainPanelUIController>();
		Set(controller, "loader", loader);
		Set(controller, "loginField", mainPanel.AddComponent<Text>());

		Set(errorPanel.AddComponent<DropAppScript>(), "delay", 3f);
		errorPanel.SetActive(false);
	}

	// Types the login, plays a frame and clicks Confirm; returns the login field.
	public static Text Confirm(string login)
	{
		GameObject mainPanel = GameObject.Find("MainPanel");
		Text loginField = mainPanel.GetComponent<Text>();
		loginField.text = login;
		// One frame first, so every active script has run Start before the click.
		Engine.Play(0.1f);
		mainPanel.GetComponent<MainPanelUIController>().onConfimClick();
		return loginField;
	}

	public static void Main(string[] args)
	{
		LoadScene("example-app-key");
		Confirm(args.Length > 0 ? args[0] : string.Empty);
		foreach (string panel in new[] { "MainPanel", "LoadingPanel", "ErrorPanel" })
			Debug.Log(panel + (GameObject.Find(panel) != null ? " on" : " off"));
		Engine.Play(120f);
	}
}
