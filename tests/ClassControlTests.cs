using System.Collections.Generic;
using CLASS_CONTROL;
using Xunit;

public class ClassControlTests
{
    [Fact]
    public void ClassNodesShownInTheTreeAreReadBackAsTheyWere()
    {
        // As the options dialog fills its class tree and reads it back on OK (OptionsForm2.cs:447-448, 527).
        List<ClassControl.ClassNode> nodes = new List<ClassControl.ClassNode>
        {
            new ClassControl.ClassNode(1, "Root", true, 0ul, 1000000ul, false, string.Empty),
            new ClassControl.ClassNode(1, "Root\\Pictures", true, 1000000ul, 100000000ul, false, string.Empty),
            new ClassControl.ClassNode(1, "Root\\Pictures\\Photos", false, 100000000ul, 103000000ul, true, ".jpg.png"),
            new ClassControl.ClassNode(1, "Root\\Sounds", false, 1000000ul, 104000000ul, true, ".wav"),
            new ClassControl.ClassNode(0, string.Empty, false, 0ul, 0ul, false, string.Empty),
        };
        List<ClassControl.ClassNode> read = new List<ClassControl.ClassNode>();
        using (ClassControl control = new ClassControl())
        {
            control.ApplyOptions(new List<ulong>(), true, false, false, false, false);
            control.BuildTree(1, nodes, null, null, ClassControl.NodeColorPlain);
            control.CollectTreeNodes(null, 1, 0, read, null);
        }

        Assert.Equal(nodes.Count, read.Count);
        for (int i = 0; i < nodes.Count; i++)
        {
            Assert.Equal(nodes[i].path, read[i].path);
            Assert.Equal(nodes[i].parent, read[i].parent);
            Assert.Equal(nodes[i].classData.code, read[i].classData.code);
            Assert.Equal(nodes[i].classData.link, read[i].classData.link);
            Assert.Equal(nodes[i].classData.exts, read[i].classData.exts);
        }
    }
}
