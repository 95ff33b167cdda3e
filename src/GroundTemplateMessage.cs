/// <summary>
/// Defines string identifiers for ground template messages: requests to add a template, add a
/// random one, generate templates and swap them, and notices that pooling, a swap and the whole
/// swap finished.
/// </summary>
public class GroundTemplateMessage 
{
	public const string ADD_GROUND_TEMPLATE = "ADD_GROUND_TEMPLATE";
	public const string ADD_RANDOM_GROUND_TEMPLATE = "ADD_RANDOM_GROUND_TEMPLATE";
	public const string GROUND_TEMPLATES_POOLED = "GROUND_TEMPLATES_POOLED";
	public const string GENERATE_GROUND_TEMPLATES = "GENERATE_GROUND_TEMPLATES";
	public const string GENERATE_UPDATED_GROUND_TEMPLATES = "GENERATE_UPDATED_GROUND_TEMPLATES";
	public const string SWAP_GROUND_TEMPLATES = "SWAP_GROUND_TEMPLATES";
	public const string GROUND_TEMPLATES_SWAPPED = "GROUND_TEMPLATES_SWAPPED";
	public const string GROUND_TEMPLATE_SWAP_COMPLETE = "GROUND_TEMPLATE_SWAP_COMPLETE";
}
