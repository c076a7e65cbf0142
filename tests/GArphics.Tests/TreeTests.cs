/*
 * Tests the expression tree and its operators: how failing operations and missing nodes give
 * Operator.FailValue, deep copies, the ranges of random trees, and how breeding leaves parent
 * trees untouched. Each test may change the stored settings or FailValue, and the constructor puts
 * both back before the next test. Parent trees are compared before and after breeding through text
 * descriptions built by the two Describe helpers.
 */
namespace GArphics.Tests
{
    using Xunit;

    /// <summary>
    /// The rules of Operator.cs and tree.cs that drawing and breeding rest on.
    /// </summary>
    public class TreeTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and stops a
        /// setting changed by one test from reaching the next.
        /// </summary>
        public TreeTests()
        {
            global::GArphics.Properties.Settings.Default.Reset();
            Operator.FailValue = 0;
        }

        /// <summary>
        /// Each row is an operation that the test expects to fail, such as a modulus or division by
        /// zero, so the result must be FailValue.
        /// </summary>
        [Theory]
        [InlineData(Operators.MOD, 1, 0)]
        [InlineData(Operators.DIV, 1, 0)]
        [InlineData(Operators.AND, 0, 0)]
        [InlineData(Operators.NULL, 1, 1)]
        public void FailingOperationsGiveFailValue(Operators eOperator, double dValue1, double dValue2)
        {
            Operator.FailValue = 7;
            Assert.Equal(7, Operator.GetValue(eOperator, dValue1, dValue2));
        }

        [Fact]
        public void Log10IsTheDecimalLogarithm()
        {
            // The last argument asks for agreement to 10 decimal places.
            Assert.Equal(2, Operator.GetValue(Operators.LOG10, 100, 0), 10);
        }

        [Fact]
        public void MissingChildOrRootGivesFailValue()
        {
            Operator.FailValue = 5;
            // The missing right child counts as FailValue, so PLUS gives 2 + 5 = 7.
            Assert.Equal(7, new Node(Operators.PLUS, new Node(2.0), null).GetValue(0, 0));
            // A tree with no root node gives FailValue itself.
            Assert.Equal(5, new Tree().GetValue(0, 0));
        }

        [Fact]
        public void CopyIsDeep()
        {
            Node oSource = new Node(Operators.PLUS, new Node(Operands.X), new Node(1.0));
            Node oCopy = oSource.Copy();
            oCopy.LeftChild.Operand = Operands.Y;
            oCopy.RightChild.Value = 3;

            Assert.Equal(Operands.X, oSource.LeftChild.Operand);
            Assert.Equal(1, oSource.RightChild.Value);
            // The source still computes X + 1, so X = 1.5 gives 2.5.
            Assert.Equal(2.5, oSource.GetValue(1.5, 0));
        }

        [Fact]
        public void CrossAndMutateLeaveTheirParentsUnchanged()
        {
            Tree oParent1 = Tree.CreateRandomTree();
            Tree oParent2 = Tree.CreateRandomTree();
            string sParent1 = Describe(oParent1);
            string sParent2 = Describe(oParent2);

            for (int iRound = 0; iRound < 50; iRound++)
            {
                Tree oChild1, oChild2;
                // The children are never checked; only the effect on the parents matters.
                Tree.Cross(oParent1, oParent2, out oChild1, out oChild2);
                // Mutate returns a tree, and the result is dropped here, so the parent must stay
                // as it was.
                oParent1.Mutate();
                oParent2.Mutate();
            }

            Assert.Equal(sParent1, Describe(oParent1));
            Assert.Equal(sParent2, Describe(oParent2));
        }

        [Fact]
        public void RandomTreesKeepToTheDepthAndRangeSettings()
        {
            global::GArphics.Properties.Settings.Default.MinTreeDepth = 3;
            global::GArphics.Properties.Settings.Default.MaxTreeDepth = 5;

            for (int iRound = 0; iRound < 50; iRound++)
            {
                Tree oTree = Tree.CreateRandomTree();
                // The root is at level 1 and CountDepth counts the levels below it.
                Assert.InRange(Tree.CountDepth(oTree.RootNode), 2, 4);
                // Together these lines require -2 <= Xmin <= Xmax <= 2, and the same for Y.
                Assert.InRange(oTree.Xmin, -2, oTree.Xmax);
                Assert.InRange(oTree.Xmax, oTree.Xmin, 2);
                Assert.InRange(oTree.Ymin, -2, oTree.Ymax);
                Assert.InRange(oTree.Ymax, oTree.Ymin, 2);
            }
        }

        [Fact]
        public void ColorModifierProbabilityIsTheChanceOfAModifier()
        {
            // A probability of 1 means every channel must get a modifier.
            global::GArphics.Properties.Settings.Default.ColorChannelModifierProbability = 1;

            Tree oTree = Tree.CreateRandomTree();

            Assert.True(oTree.RedChannelModifier && oTree.GreenChannelModifier && oTree.BlueChannelModifier);
        }

        [Fact]
        public void MutatedCoordinatesKeepToTheirOwnRange()
        {
            global::GArphics.Properties.Settings.Default.RandomizeYSubstraction = -100;
            global::GArphics.Properties.Settings.Default.RandomizeYMultiplier = 100;
            // With every other kind of mutation at probability 0, each round changes only the
            // coordinates.
            global::GArphics.Properties.Settings.Default.MutateNewBranchProbability = 0;
            global::GArphics.Properties.Settings.Default.MutateChangeOperatorOperandProbability = 0;
            global::GArphics.Properties.Settings.Default.MutateChangeColorProbability = 0;
            global::GArphics.Properties.Settings.Default.MutateChangeCoordinateProbability = 1;

            Tree oTree = Tree.CreateRandomTree();
            for (int iRound = 0; iRound < 50; iRound++)
            {
                oTree = oTree.Mutate();
                Assert.InRange(oTree.Xmin, -2, oTree.Xmax);
                Assert.InRange(oTree.Xmax, oTree.Xmin, 2);
                // The test expects the Y settings to keep Y within 100 to 200 while X stays within
                // -2 to 2, so each axis must use only its own settings.
                Assert.InRange(oTree.Ymin, 100, oTree.Ymax);
                Assert.InRange(oTree.Ymax, oTree.Ymin, 200);
            }
        }

        /// <summary>
        /// Writes out the whole tree, its nodes in pre-order, its colours and its ranges.
        /// </summary>
        private static string Describe(Tree oTree)
        {
            return Describe(oTree.RootNode) + string.Join(",", oTree.RedChannelModifier, oTree.RedChannelValue,
                oTree.GreenChannelModifier, oTree.GreenChannelValue, oTree.BlueChannelModifier, oTree.BlueChannelValue,
                oTree.Xmin, oTree.Xmax, oTree.Ymin, oTree.Ymax);
        }

        private static string Describe(Node oNode)
        {
            // Marking a missing child with "-" stops trees of different shapes from giving the
            // same text.
            if (oNode == null)
            {
                return "-";
            }

            return "(" + oNode.Operator + " " + oNode.Operand + " " + oNode.Value + " " + Describe(oNode.LeftChild) + " " + Describe(oNode.RightChild) + ")";
        }
    }
}
