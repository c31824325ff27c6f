/*
 * Loads special-mark records through one of three FillTree overloads: by document number, by
 * reason and date, or by reason, profession and date. Each overload hands the records to
 * TreeBuilder, which clears the TreeView and rebuilds it with up to six levels: document, section,
 * subsection, paragraph, subparagraph and position. Every node is keyed by its full
 * slash-separated path. A new node is added only when that key differs from the last node made at
 * the same level, so records sharing a prefix must arrive next to each other. A final pass sets
 * word-wrapped tooltips on all six levels.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VELLABEX.Nabivalka.Perechen.DAL.SQLite;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using VELLABEX.Domain.Perechen.DTO;


namespace VELLABEX.Nabivalka.Perechen
{
    /// <summary>
    /// Вспомогательный класс для контрола treeView
    /// </summary>
    public static class TreeViewHelper
    {
        /// <summary>
        /// Построить дерево
        /// </summary>
        /// <param name="treeView"></param>
        public static void FillTree(TreeView treeView, string docNum)
        {
            var db = new SpecialMarkDB();
            var lstMarks = db.GetSpecialMarks(docNum);

            TreeBuilder(treeView, lstMarks);     
        }

      
        private static void TreeBuilder(TreeView treeView, IEnumerable<SpecialMarkDTO> marks)
        {
            TreeNode nodeDocNum = null;
            TreeNode nodeSection = null;
            TreeNode nodeSubsection = null;
            TreeNode nodeParagraph = null;
            TreeNode nodeSubparagraph = null;
            TreeNode nodePos = null;

            treeView.Nodes.Clear();

            foreach (SpecialMarkDTO m in marks)
            {
                //DocNum
                string cKey = m.DocNum.Trim();

                // Only the previous document node is compared, so the same DocNum appearing again
                // after a different one gets a second root node.
                if (nodeDocNum == null || nodeDocNum.Name != cKey)
                {
                    decimal docNumValue;
                    // A numeric DocNum such as "123" or " -1,000.5 " shows the record's Resolution
                    // as the root text. Any other DocNum is shown as is, untrimmed, though the
                    // node key is trimmed.
                    if (Decimal.TryParse(cKey, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out docNumValue))
                        nodeDocNum = treeView.Nodes.Add(cKey, m.Resolution);
                    else
                        nodeDocNum = treeView.Nodes.Add(cKey, m.DocNum);
                }


                // The key grows with each level, for example "12" then "12/3" then "12/3/1", so
                // equal section numbers under different documents never match. A section name that
                // is blank or starts with '-' adds no node: the section level points at the
                // document node, and children attach there.
                cKey += "/" + m.SectionNum;

                //Section
                if (string.IsNullOrEmpty(m.SectionName.Trim()) || m.SectionName.Trim()[0] == '-')
                    nodeSection = nodeDocNum;
                else
                    if (nodeSection == null || nodeSection.Name != cKey)
                        nodeSection = nodeDocNum.Nodes.Add(cKey, m.SectionNum + ". " + m.SectionName);

                // The same collapse rule applies here. When the section was collapsed, a
                // subsection with a real name hangs directly under the document node.
                cKey += "/" + m.SubsectionNum;

                //Subsection
                if (string.IsNullOrEmpty(m.SubsectionName.Trim()) || m.SubsectionName.Trim()[0] == '-')
                    nodeSubsection = nodeSection;
                else
                    if (nodeSubsection == null || nodeSubsection.Name != cKey)
                        nodeSubsection = nodeSection.Nodes.Add(cKey, m.SubsectionNum + ". " + m.SubsectionName);

                cKey += "/" + m.ParagraphNum;

                //Paragraph
                if (string.IsNullOrEmpty(m.ParagraphName.Trim()) || m.ParagraphName.Trim()[0] == '-')
                    nodeParagraph = nodeSubsection;
                else
                    if (nodeParagraph == null || nodeParagraph.Name != cKey)
                        nodeParagraph = nodeSubsection.Nodes.Add(cKey, m.ParagraphNum + ". " + m.ParagraphName);

                cKey += "/" + m.SubparagraphNum;

                //Subparagraph
                if (string.IsNullOrEmpty(m.SubparagraphName.Trim()) || m.SubparagraphName.Trim()[0] == '-')
                    nodeSubparagraph = nodeParagraph;
                else
                    if (nodeSubparagraph == null || nodeSubparagraph.Name != cKey)
                        nodeSubparagraph = nodeParagraph.Nodes.Add(cKey, m.SubparagraphNum + ". " + m.SubparagraphName);

                cKey += "/" + m.PositionNum;

                //Position
                if (string.IsNullOrEmpty(m.PositionName.Trim()) || m.PositionName.Trim()[0] == '-')
                    nodePos = nodeSubparagraph;
                else
                    if (nodePos == null || nodePos.Name != cKey)
                        nodePos = nodeSubparagraph.Nodes.Add(cKey, m.PositionNum + ". " + m.PositionName);

                // The deepest node for this record gets it as Tag, or an ancestor if the lower
                // levels collapsed. Later records landing on the same node overwrite it, so the
                // last one wins.
                nodePos.Tag = m;
            }

            treeView.Refresh();

            foreach (TreeNode n1 in treeView.Nodes)
            {
                // Each match is exactly 50 characters followed by whitespace, and a line break is
                // inserted after it. A 120-character text with spaces at index 50 and 101 wraps
                // after 51 and then 102 characters. Trim drops a break left at the very end.
                n1.ToolTipText = Regex.Replace(n1.Text, "(.{50}\\s)", "$1\r\n").Trim();

                foreach (TreeNode n2 in n1.Nodes)
                {
                    n2.ToolTipText = Regex.Replace(n2.Text, "(.{50}\\s)", "$1\r\n").Trim();

                    foreach (TreeNode n3 in n2.Nodes)
                    {
                        n3.ToolTipText = Regex.Replace(n3.Text, "(.{50}\\s)", "$1\r\n").Trim();

                        foreach (TreeNode n4 in n3.Nodes)
                        {
                            n4.ToolTipText = Regex.Replace(n4.Text, "(.{50}\\s)", "$1\r\n").Trim();

                            foreach (TreeNode n5 in n4.Nodes)
                            {
                                n5.ToolTipText = Regex.Replace(n5.Text, "(.{50}\\s)", "$1\r\n").Trim();

                                // Six nested loops match the six levels TreeBuilder can create.
                                // Nodes deeper than that would get no tooltip.
                                foreach (TreeNode n6 in n5.Nodes)
                                {
                                    {
                                        n6.ToolTipText = Regex.Replace(n6.Text, "(.{50}\\s)", "$1\r\n").Trim();
                                    }
                                }
                            }
                        }
                    }
                }
            }//foreach (TreeNode n1 in treeView.Nodes)

        }

        /// <summary>
        /// Records come from the reason and the actual date instead of a document number. The tree
        /// is built the same way.
        /// </summary>
        public static void FillTree(TreeView treeView, int reasonId, DateTime actualDate)
        {
            var db = new SpecialMarkDB();
            var lstMarks = db.GetSpecialMarks(reasonId, actualDate);

            TreeBuilder(treeView, lstMarks);                                    
        }
        
        /// <summary>
        /// Narrows the reason and date query further by profession before building.
        /// </summary>
        public static void FillTree(TreeView treeView, int reasonId, int professionId, DateTime actualDate)
        {
            var db = new SpecialMarkDB();
            var lstMarks = db.GetSpecialMarks(reasonId, professionId, actualDate);

            TreeBuilder(treeView, lstMarks);                        
        }
    }
}
