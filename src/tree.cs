/*
 * Represents random formulas in x and y as binary expression trees and breeds them. A Node is
 * either a leaf (a constant, X or Y) or an operator with two children, and evaluating the root at
 * a point folds child values upward through Operator.GetValue. Tree pairs a root with three colour
 * channel flags, three channel values and the X and Y bounds. CreateRandomTree grows a fresh tree
 * within the depth settings, Cross swaps one randomly chosen subtree between copies of two parents
 * and shuffles their attributes, and Mutate returns a changed copy of one tree. Every shape change
 * works on Copy() results, so parents are never altered, and all randomness comes from one static
 * Random.
 */
using System;
using GArphics.Properties;

namespace GArphics
{
    /// <summary>
    /// Operators an inner node can apply. NULL must stay first with value 0 and the rest must keep
    /// contiguous default values, because GetRandomOperator draws integers from 1 to count-1 and
    /// casts them, so any member added here becomes selectable at once.
    /// </summary>
    public enum Operators
    {
        NULL,
        MOD,
        ABS,
        AND,
        OR,
        SIN,
        COS,
        TAN,
        DIV,
        MULT,
        PLUS,
        MINUS,
        ACOS,
        ASIN,
        ATAN,
        ATAN2,
        COSH,
        EXP,
        LOG,
        LOG10,
        MAX,
        MIN,
        POW,
        SINH,
        SQRT,
        TANH

    };

    /// <summary>
    /// What a leaf yields: VALUE returns Node.Value, and X and Y return the coordinates passed in.
    /// NULL marks an inner node, whose result comes from its operator and children.
    /// </summary>
    public enum Operands
    {
        NULL,
        VALUE,
        X,
        Y
    };

    /// <summary>
    /// One node of an expression tree. GetValue checks Operand first, so any node whose Operand is
    /// not NULL is evaluated as a leaf and its Operator and children are ignored.
    /// </summary>
    public class Node
    {
        public Operators Operator;
        public Operands Operand;
        public Node LeftChild;
        public Node RightChild;
        /// <summary>
        /// Only read when Operand is VALUE; every constructor except the double one leaves it NaN.
        /// </summary>
        public double Value = double.NaN;

        public Node()
        {
            Operator = Operators.NULL;
            Operand = Operands.NULL;
            LeftChild = null;
            RightChild = null;
            Value = double.NaN;
        }

        public Node(Operators eOperator)
        {
            Operator = eOperator;
            Operand = Operands.NULL;
            LeftChild = null;
            RightChild = null;
            Value = double.NaN;
        }

        /// <summary>
        /// The given children are stored as references, so the new node shares them with anything
        /// else that holds them.
        /// </summary>
        public Node(Operators eOperator, Node oLeftChild, Node oRightChild)
        {
            Operator = eOperator;
            Operand = Operands.NULL;
            LeftChild = oLeftChild;
            RightChild = oRightChild;
            Value = double.NaN;
        }

        public Node(double dValue)
        {
            Operator = Operators.NULL;
            Operand = Operands.VALUE;
            LeftChild = null;
            RightChild = null;
            Value = dValue;
        }

        public Node(Operands eOperand)
        {
            Operator = Operators.NULL;
            Operand = eOperand;
            LeftChild = null;
            RightChild = null;
            Value = double.NaN;
        }

        /// <summary>
        /// Evaluates the subtree at the point (X, Y) by recursion, children before parent. A leaf
        /// returns at once; otherwise each present child is evaluated and a missing child
        /// contributes Operator.FailValue.
        /// </summary>
        public double GetValue(double X, double Y)
        {

            if (Operand == Operands.VALUE)
            {
                return Value;
            }

            if (Operand == Operands.X)
            {
                return X;
            }

            if (Operand == Operands.Y)
            {
                return Y;
            }

            // Inside Node the field named Operator hides the type of the same name, so the type is
            // reached through its namespace.
            double RightValue = GArphics.Operator.FailValue;
            double LeftValue = GArphics.Operator.FailValue;

            if (LeftChild != null)
            {
                LeftValue = LeftChild.GetValue(X, Y);
            }

            if (RightChild != null)
            {
                RightValue = RightChild.GetValue(X, Y);
            }

            // Both values are passed for every operator; how they are combined is left to
            // Operator.GetValue.
            return GArphics.Operator.GetValue(Operator, LeftValue, RightValue);
        }

        /// <summary>
        /// Makes a deep copy: each child is copied recursively, so editing the copy's nodes, as
        /// SwapData and Mutate do, never touches the source tree.
        /// </summary>
        public Node Copy()
        {
            Node Copy = new Node();

            Copy.Operand = Operand;
            Copy.Operator = Operator;
            Copy.Value = Value;

            if (LeftChild != null)
            {
                Copy.LeftChild = LeftChild.Copy();
            }
            if (RightChild != null)
            {
                Copy.RightChild = RightChild.Copy();
            }

            return Copy;
        }
    }

    /// <summary>
    /// A candidate image: an expression root plus colour channel settings and coordinate bounds,
    /// all of which Cross and Mutate carry over to offspring.
    /// </summary>
    public class Tree
    {
        /// <summary>
        /// One generator shared by every tree and every static helper, so all random draws in this
        /// class come from a single sequence.
        /// </summary>
        private static Random _oRandomizer = new Random();
        public Node RootNode;

        /// <summary>
        /// Channel flags default to off and channel values to 0; randomized values fall in 0 to
        /// 255.
        /// </summary>
        public bool RedChannelModifier = false;
        public int RedChannelValue = 0;

        public bool GreenChannelModifier = false;
        public int GreenChannelValue = 0;

        public bool BlueChannelModifier = false;
        public int BlueChannelValue = 0;

        /// <summary>
        /// Bounds default to the square -1 to 1. The randomizing code orders each pair so min is
        /// not above max.
        /// </summary>
        public double Xmin = -1;
        public double Xmax = 1;
        public double Ymin = -1;
        public double Ymax = 1;

        public Tree()
        {

        }

        public Tree(Node RootNode)
        {
            this.RootNode = RootNode;
        }

        /// <summary>
        /// An empty tree yields Operator.FailValue rather than throwing.
        /// </summary>
        public double GetValue(double X, double Y)
        {
            if (RootNode != null)
            {
                return RootNode.GetValue(X, Y);
            }

            return Operator.FailValue;
        }

        /// <summary>
        /// Builds a new random tree. Since CreateRandomNode never returns null, the loop ends on
        /// the first attempt that does not throw, and an exception discards that attempt entirely.
        /// </summary>
        public static Tree CreateRandomTree()
        {

            Tree oNewTree = new Tree();

            while (oNewTree.RootNode == null)
            {
                try
                {
                    oNewTree.RootNode = CreateRandomRootNode();
                }
                catch (Exception)
                {
                    oNewTree.RootNode = null;
                }
            }

            if (Settings.Default.RandomizeColors == true)
            {
                // A modifier is true when the draw is at most the setting, so a setting of p makes
                // it true with chance p.
                oNewTree.RedChannelModifier = _oRandomizer.NextDouble() <= Settings.Default.ColorChannelModifierProbability;
                oNewTree.GreenChannelModifier = _oRandomizer.NextDouble() <= Settings.Default.ColorChannelModifierProbability;
                oNewTree.BlueChannelModifier = _oRandomizer.NextDouble() <= Settings.Default.ColorChannelModifierProbability;

                oNewTree.RedChannelValue = _oRandomizer.Next(0, 256);
                oNewTree.GreenChannelValue = _oRandomizer.Next(0, 256);
                oNewTree.BlueChannelValue = _oRandomizer.Next(0, 256);
            }

            // Each bound is drawn uniformly from [-Substraction, Multiplier - Substraction); a
            // multiplier of 4 and a subtraction of 2 give values in [-2, 2). Two draws are made
            // per axis and then ordered, so min never exceeds max.
            if (Settings.Default.RandomizeCoordinates == true)
            {
                double dMinX = _oRandomizer.NextDouble() * Settings.Default.RandomizeXMultiplier - Settings.Default.RandomizeXSubstraction;
                double dMaxX = _oRandomizer.NextDouble() * Settings.Default.RandomizeXMultiplier - Settings.Default.RandomizeXSubstraction;
                double dMinY = _oRandomizer.NextDouble() * Settings.Default.RandomizeYMultiplier - Settings.Default.RandomizeYSubstraction;
                double dMaxY = _oRandomizer.NextDouble() * Settings.Default.RandomizeYMultiplier - Settings.Default.RandomizeYSubstraction;

                oNewTree.Xmin = Math.Min(dMinX, dMaxX);
                oNewTree.Xmax = Math.Max(dMinX, dMaxX);
                oNewTree.Ymin = Math.Min(dMinY, dMaxY);
                oNewTree.Ymax = Math.Max(dMinY, dMaxY);
            }

            return oNewTree;
        }

        /// <summary>
        /// Returns the number of edges on the longest downward path: a lone node and a null node
        /// both give 0, and a root with children but no grandchildren gives 1.
        /// </summary>
        public static int CountDepth(Node Node)
        {
            return CountDepth(Node, 0);
        }

        /// <summary>
        /// Each level passes its own depth plus one downward, and each node returns the larger
        /// result of its two sides, so the deepest leaf's depth reaches the top.
        /// </summary>
        private static int CountDepth(Node Node, int CurrentNodeDepth)
        {
            int LeftMaxDepth = CurrentNodeDepth;
            int RightMaxDepth = CurrentNodeDepth;

            if (Node != null)
            {
                if (Node.LeftChild != null)
                {
                    LeftMaxDepth = CountDepth(Node.LeftChild, CurrentNodeDepth + 1);
                }

                if (Node.RightChild != null)
                {
                    RightMaxDepth = CountDepth(Node.RightChild, CurrentNodeDepth + 1);
                }
            }

            if (LeftMaxDepth > RightMaxDepth)
            {
                return LeftMaxDepth;
            }

            return RightMaxDepth;
        }

        private static Node CreateRandomRootNode()
        {
            return CreateRandomNode(0);
        }

        /// <summary>
        /// Grows a subtree whose root sits at level CurrentNodeDepth + 1, with the whole tree's
        /// root at level 1. A node can be an operator only below MaxTreeDepth and must be one below
        /// MinTreeDepth; between them it is one with chance OperatorProbability. With MinTreeDepth
        /// 2 and MaxTreeDepth 4, level 1 is always an operator, levels 2 and 3 are operators by
        /// chance, and level 4 is always a leaf, so generated trees have at most four levels.
        /// </summary>
        private static Node CreateRandomNode(int CurrentNodeDepth)
        {
            CurrentNodeDepth += 1;

            Node oNewNode = new Node();

            if (CurrentNodeDepth < Settings.Default.MaxTreeDepth &&
                (CurrentNodeDepth < Settings.Default.MinTreeDepth || _oRandomizer.NextDouble() <= Settings.Default.OperatorProbability))
            {
                // Every generated operator node gets both children.
                oNewNode.Operator = GetRandomOperator();
                oNewNode.LeftChild = CreateRandomNode(CurrentNodeDepth);
                oNewNode.RightChild = CreateRandomNode(CurrentNodeDepth);
            }
            else
            {
                SetRandomOperand(ref oNewNode);
            }

            return oNewNode;
        }

        /// <summary>
        /// Turns the node into a leaf. The constant is tried first with ConstantValueProbability,
        /// and only if that fails is a second draw made for X against OperandXProbability; 0.5 and
        /// 0.5 give a constant 50%, X 25% and Y 25% of the time. Operator and children are left as
        /// they are.
        /// </summary>
        private static void SetRandomOperand(ref Node oNewNode)
        {
            if (_oRandomizer.NextDouble() <= Settings.Default.ConstantValueProbability)
            {
                oNewNode.Operand = Operands.VALUE;
                oNewNode.Value = _oRandomizer.NextDouble() * Settings.Default.ConstantValueMultiplier - Settings.Default.ConstantValueSubstraction;
            }
            else if (_oRandomizer.NextDouble() <= Settings.Default.OperandXProbability)
            {
                oNewNode.Operand = Operands.X;
            }
            else
            {
                oNewNode.Operand = Operands.Y;
            }
        }

        /// <summary>
        /// Selects a random operator from the enum
        /// </summary>
        private static Operators GetRandomOperator()
        {
            // With 26 names MaxValue is 25; Next(0, 25) yields 0 to 24, and adding 1 gives 1 to
            // 25, so every operator except NULL is equally likely.
            int MaxValue = Enum.GetNames(typeof(Operators)).Length - 1;

            int Result = _oRandomizer.Next(0, MaxValue) + 1;

            return (Operators)Result;
        }

        /// <summary>
        /// Counts the nodes in the subtree, root included; null gives 0. The count is also the
        /// largest position GetSubnodeAt can match.
        /// </summary>
        public static int CountSubNodes(Node ParentTree)
        {
            return CountSubNodes(ParentTree, 0);
        }

        /// <summary>
        /// The running total is threaded through the calls: each node adds one and hands the total
        /// to its left subtree, then to its right.
        /// </summary>
        private static int CountSubNodes(Node oParentTree, int SubNodeCount)
        {
            if (oParentTree != null)
            {
                SubNodeCount += 1;

                if (oParentTree.LeftChild != null)
                {
                    SubNodeCount = CountSubNodes(oParentTree.LeftChild, SubNodeCount);
                }

                if (oParentTree.RightChild != null)
                {
                    SubNodeCount = CountSubNodes(oParentTree.RightChild, SubNodeCount);
                }
            }

            return SubNodeCount;
        }


        /// <summary>
        /// Starts the counter at 0 so positions are 1-based.
        /// </summary>
        private static Node GetSubnodeAt(Node ParentNode, int TargetNode)
        {
            int Counter = 0;
            return GetSubnodeAt(ParentNode, ref Counter, TargetNode);
        }

        /// <summary>
        /// Returns the node at a 1-based pre-order position: a node, then its left subtree, then
        /// its right. Counter is shared by reference, so if it equals TargetNodePosition when a
        /// child call returns, the match lies in that subtree; the caller keeps it and skips the
        /// other side. For root R with children A and B, positions 1, 2 and 3 give R, A and B. A
        /// position of 0 or above the node count never matches, so the whole tree is walked and the
        /// root is returned. ParentNode must not be null.
        /// </summary>
        private static Node GetSubnodeAt(Node ParentNode, ref int Counter, int TargetNodePosition)
        {
            Counter += 1;

            Node TargetNode = ParentNode;

            if (Counter != TargetNodePosition)
            {
                if (ParentNode.LeftChild != null)
                {
                    Node LeftChildNode = GetSubnodeAt(ParentNode.LeftChild, ref Counter, TargetNodePosition);
                    if (Counter == TargetNodePosition)
                    {
                        TargetNode = LeftChildNode;
                    }
                }

                if (ParentNode.RightChild != null && Counter != TargetNodePosition)
                {
                    Node RightChildNode = GetSubnodeAt(ParentNode.RightChild, ref Counter, TargetNodePosition);
                    if (Counter == TargetNodePosition)
                    {
                        TargetNode = RightChildNode;
                    }
                }
            }

            return TargetNode;

        }

        /// <summary>
        /// Produces two offspring without touching the parents, and both parents need a non-null
        /// RootNode. Positions are drawn from 0 to each node count, and since 0 and 1 both select
        /// the root, the root is twice as likely as any other node. Swapping the two chosen nodes'
        /// contents exchanges whole subtrees between the copies; if both roots are picked, the
        /// children simply trade expressions. Each attribute is then dealt to the children by its
        /// own coin flip.
        /// </summary>
        public static void Cross(Tree Parent1, Tree Parent2, out Tree Child1, out Tree Child2)
        {
            Child1 = new Tree(Parent1.RootNode.Copy());
            Child2 = new Tree(Parent2.RootNode.Copy());

            int Parent1SubNodeCount = CountSubNodes(Parent1.RootNode);
            int Parent2SubNodeCount = CountSubNodes(Parent2.RootNode);

            int NodeIndexForParent1 = _oRandomizer.Next(0, Parent1SubNodeCount + 1);
            int NodeIndexForParent2 = _oRandomizer.Next(0, Parent2SubNodeCount + 1);

            int Counter = 0;
            Node Child1SourceNode = GetSubnodeAt(Child1.RootNode, ref Counter, NodeIndexForParent1);

            Counter = 0;
            Node Child2SourceNode = GetSubnodeAt(Child2.RootNode, ref Counter, NodeIndexForParent2);

            // Swapping contents rather than relinking parents works because each chosen node stays
            // in place in its own tree.
            SwapData(Child1SourceNode, Child2SourceNode);

            SelectRandomly(Parent1.RedChannelModifier, Parent2.RedChannelModifier, out Child1.RedChannelModifier, out Child2.RedChannelModifier);
            SelectRandomly(Parent1.GreenChannelModifier, Parent2.GreenChannelModifier, out Child1.GreenChannelModifier, out Child2.GreenChannelModifier);
            SelectRandomly(Parent1.BlueChannelModifier, Parent2.BlueChannelModifier, out Child1.BlueChannelModifier, out Child2.BlueChannelModifier);

            SelectRandomly(Parent1.RedChannelValue, Parent2.RedChannelValue, out Child1.RedChannelValue, out Child2.RedChannelValue);
            SelectRandomly(Parent1.GreenChannelValue, Parent2.GreenChannelValue, out Child1.GreenChannelValue, out Child2.GreenChannelValue);
            SelectRandomly(Parent1.BlueChannelValue, Parent2.BlueChannelValue, out Child1.BlueChannelValue, out Child2.BlueChannelValue);

            // Bounds are flipped one at a time, so a child can take Xmin from one parent and Xmax
            // from the other.
            SelectRandomly(Parent1.Xmax, Parent2.Xmax, out Child1.Xmax, out Child2.Xmax);
            SelectRandomly(Parent1.Xmin, Parent2.Xmin, out Child1.Xmin, out Child2.Xmin);
            SelectRandomly(Parent1.Ymax, Parent2.Ymax, out Child1.Ymax, out Child2.Ymax);
            SelectRandomly(Parent1.Ymin, Parent2.Ymin, out Child1.Ymin, out Child2.Ymin);
        }

        /// <summary>
        /// A fair coin: an even draw keeps the order and an odd one crosses the two values over.
        /// The int and bool versions below work the same way.
        /// </summary>
        private static void SelectRandomly(double Source1, double Source2, out double Target1, out double Target2)
        {
            if (_oRandomizer.Next() % 2 == 0)
            {
                Target1 = Source1;
                Target2 = Source2;
            }
            else
            {
                Target1 = Source2;
                Target2 = Source1;
            }
        }

        private static void SelectRandomly(int Source1, int Source2, out int Target1, out int Target2)
        {
            if (_oRandomizer.Next() % 2 == 0)
            {
                Target1 = Source1;
                Target2 = Source2;
            }
            else
            {
                Target1 = Source2;
                Target2 = Source1;
            }
        }

        private static void SelectRandomly(bool Source1, bool Source2, out bool Target1, out bool Target2)
        {
            if (_oRandomizer.Next() % 2 == 0)
            {
                Target1 = Source1;
                Target2 = Source2;
            }
            else
            {
                Target1 = Source2;
                Target2 = Source1;
            }
        }

        /// <summary>
        /// Exchanges every field of two nodes in place, child references included, so each node
        /// takes over the other's whole subtree. The temporary node only holds Node1's old values
        /// and is never linked into a tree.
        /// </summary>
        private static void SwapData(Node Node1, Node Node2)
        {
            Node oTempNode = new Node();
            oTempNode.Operator = Node1.Operator;
            oTempNode.Value = Node1.Value;
            oTempNode.LeftChild = Node1.LeftChild;
            oTempNode.RightChild = Node1.RightChild;
            oTempNode.Operand = Node1.Operand;

            Node1.Operator = Node2.Operator;
            Node1.Value = Node2.Value;
            Node1.LeftChild = Node2.LeftChild;
            Node1.RightChild = Node2.RightChild;
            Node1.Operand = Node2.Operand;

            Node2.Operator = oTempNode.Operator;
            Node2.Value = oTempNode.Value;
            Node2.LeftChild = oTempNode.LeftChild;
            Node2.RightChild = oTempNode.RightChild;
            Node2.Operand = oTempNode.Operand;
        }

        /// <summary>
        /// Returns a mutated copy and leaves this tree unchanged; RootNode must not be null. A node
        /// position is drawn as in Cross, with 0 and 1 both meaning the root. One of four mutations
        /// is then picked by weight: a value in [0, sum of the four probabilities) is compared with
        /// running totals in the order new branch, operator or operand, colour, coordinates. With
        /// weights 0.1, 0.2, 0.3 and 0.4, a draw of 0.25 passes 0.1 but not 0.3, so the operator or
        /// operand changes.
        /// </summary>
        public Tree Mutate()
        {
            int MaxNodePosition = CountSubNodes(RootNode);

            int TargetPosition = _oRandomizer.Next(0, MaxNodePosition + 1);

            int Counter = 0;
            Node ParentNode = RootNode.Copy();
            // The target is found in the copy, so edits to it change only the child's tree.
            Node oTargetNodeChild = GetSubnodeAt(ParentNode, ref Counter, TargetPosition);

            double dMax = Settings.Default.MutateChangeColorProbability +
                Settings.Default.MutateChangeCoordinateProbability +
                Settings.Default.MutateChangeOperatorOperandProbability +
                Settings.Default.MutateNewBranchProbability;

            double Variation = _oRandomizer.NextDouble() * dMax;
            double Current = 0;

            Tree Child = new Tree(ParentNode);

            // Attributes are copied first so that the colour and coordinate branches change only
            // the one field they pick.
            Child.RedChannelModifier = RedChannelModifier;
            Child.GreenChannelModifier = GreenChannelModifier;
            Child.BlueChannelModifier = BlueChannelModifier;

            Child.RedChannelValue = RedChannelValue;
            Child.GreenChannelValue = GreenChannelValue;
            Child.BlueChannelValue = BlueChannelValue;

            Child.Xmin = Xmin;
            Child.Xmax = Xmax;
            Child.Ymin = Ymin;
            Child.Ymax = Ymax;


            // The replacement branch is grown from level 1, so the depth settings bound the branch
            // alone and the whole tree can grow deeper than MaxTreeDepth. Copying the branch's
            // fields into the target keeps the target linked to its parent.
            if (Variation <= (Current += Settings.Default.MutateNewBranchProbability))
            {
                Node oRandomNode = CreateRandomRootNode();
                oTargetNodeChild.Operator = oRandomNode.Operator;
                oTargetNodeChild.Value = oRandomNode.Value;
                oTargetNodeChild.LeftChild = oRandomNode.LeftChild;
                oTargetNodeChild.RightChild = oRandomNode.RightChild;
                oTargetNodeChild.Operand = oRandomNode.Operand;
            }
            else if (Variation <= (Current += Settings.Default.MutateChangeOperatorOperandProbability))
            {
                // A leaf gets a new random operand; an inner node gets a new operator but keeps
                // its children.
                if (oTargetNodeChild.Operand == Operands.VALUE || oTargetNodeChild.Operand == Operands.X || oTargetNodeChild.Operand == Operands.Y)
                {
                    SetRandomOperand(ref oTargetNodeChild);
                }
                else
                {
                    oTargetNodeChild.Operator = GetRandomOperator();
                }

            }
            else if (Variation <= (Current += Settings.Default.MutateChangeColorProbability))
            {
                // Cases 0 to 2 flip a fair coin for a channel flag, without using
                // ColorChannelModifierProbability, and cases 3 to 5 redraw a channel value from 0
                // to 255.
                int Opcode = _oRandomizer.Next(0, 6); //Inclusive on 0 and exclusive on 6

                switch (Opcode)
                {
                    case 0:
                        Child.RedChannelModifier = _oRandomizer.Next() % 2 == 0;
                        break;
                    case 1:
                        Child.GreenChannelModifier = _oRandomizer.Next() % 2 == 0;
                        break;
                    case 2:
                        Child.BlueChannelModifier = _oRandomizer.Next() % 2 == 0;
                        break;
                    case 3:
                        Child.RedChannelValue = _oRandomizer.Next(0, 256);
                        break;
                    case 4:
                        Child.GreenChannelValue = _oRandomizer.Next(0, 256);
                        break;
                    case 5:
                        Child.BlueChannelValue = _oRandomizer.Next(0, 256);
                        break;
                    default:
                        break;
                }

            }
            else
            {

                // The switch picks a bound, and the new value is drawn from the X range settings
                // for an X bound and from the Y range settings for a Y bound.
                double dValue = _oRandomizer.NextDouble() * Settings.Default.RandomizeXMultiplier - Settings.Default.RandomizeXSubstraction;
                double dValueY = _oRandomizer.NextDouble() * Settings.Default.RandomizeYMultiplier - Settings.Default.RandomizeYSubstraction;

                switch (_oRandomizer.Next(0, 4))
                {
                    case 0:
                        Child.Xmin = dValue;
                        break;
                    case 1:
                        Child.Xmax = dValue;
                        break;
                    case 2:
                        Child.Ymin = dValueY;
                        break;
                    case 3:
                        Child.Ymax = dValueY;
                        break;
                }

                // Each pair is reordered after the change, so a new Xmin of 1.5 against an Xmax of
                // 1 leaves Xmin 1 and Xmax 1.5.
                double dOldXmin = Child.Xmin;
                Child.Xmin = Math.Min(dOldXmin, Child.Xmax);
                Child.Xmax = Math.Max(dOldXmin, Child.Xmax);

                double dOldYmin = Child.Ymin;
                Child.Ymin = Math.Min(dOldYmin, Child.Ymax);
                Child.Ymax = Math.Max(dOldYmin, Child.Ymax);
            }

            return Child;
        }
    }
}
