/// <summary>
/// A message: its name and body.
/// </summary>
public interface IMessage
{
    string Name { get; }
    object Body { get; }
}

public class Message : IMessage
{
    public Message(string name, object body)
    {
        Name = name;
        Body = body;
    }

    public string Name { get; private set; }
    public object Body { get; private set; }
}
