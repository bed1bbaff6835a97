/// <summary>
/// Concrete subclass of BaseGraphNode that adds no ports, fields or behaviour.
/// </summary>
public class CommonGraphNode : BaseGraphNode
{

}
