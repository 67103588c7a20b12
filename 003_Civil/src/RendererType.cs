/// <summary>The render layers a screen's model (WindowModelManager.AddModel) is drawn in.</summary>
public enum RendererType
{
	Chat
}
