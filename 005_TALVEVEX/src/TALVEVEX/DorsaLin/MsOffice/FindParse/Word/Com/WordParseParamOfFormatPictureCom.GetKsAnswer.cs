/*
 * Reads picture and shape formatting from an open Word document through COM interop and turns it
 * into a text answer for scoring. GetKsAnswer first checks that the argument is a _Document, then
 * maps OpvbKey.PropKey onto WordFormatPictureEnum and runs exactly one branch. Each branch walks
 * document.Shapes, document.InlineShapes or both, filters them by type names held in the Define1
 * to Define4 settings, and writes a count or a delimited string into a KsAnswerOfString. Some
 * branches rewrite Define1 or Define2 in place, so those settings stay changed after the call.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using Shape = Microsoft.Office.Interop.Word.Shape;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// 参数：3级节点 《格式：图片》
    /// </summary>
    public partial class WordParseParamOfFormatPictureCom : AbstractWordParseParamOfFormatPicture
    {
        /// <summary>
        /// 获取项目属性值
        /// </summary>
        /// <param name="obj">要求传入的对象</param>
        /// <param name="scoringResourcePath">评分资源文件的路径</param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The "as" cast turns any non-document into null, so a wrong argument is rejected here
            // with IllegalMarkParamException instead of failing later inside a COM call.
            var document = obj as _Document;
            if (document == null)
            {
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("WordParseParamOfFormatPictureCom", "不是要求的MSWord._Document类型");
            }
            WordFormatPictureEnum enumCase = WordFormatPictureEnum.NotSupport;
            try
            {
                // The parse ignores case, so a key of "picstyle" selects PicStyle; any parse
                // failure, including a null or unknown key, falls back to NotSupport.
                enumCase = (WordFormatPictureEnum)Enum.Parse(typeof(WordFormatPictureEnum), this.OpvbKey.PropKey, true);
            }
            catch
            {
                enumCase = WordFormatPictureEnum.NotSupport;
            }
            // Several branches build KsAnswerTxt with += without first setting it, so their output
            // starts from whatever the new object holds.
            KsAnswerOfString res = new KsAnswerOfString();
            if (enumCase == WordFormatPictureEnum.NotSupport)
            {
                // For an unsupported key, only ErrInfo is set and no shapes are read.
                res.ErrInfo = "不支持的属性类型！";
            }
            else if (enumCase == WordFormatPictureEnum.GroupItemType)
            {
                // Only group shapes contribute here. Each group's member types are joined by '|'
                // and groups are separated by '#', e.g. a picture plus a text box in one group and
                // a line in another give "msoPicture|msoTextBox#msoLine"; with no groups the
                // answer is "".
                res.KsAnswerTxt = "";
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (_shape.Type != MsoShapeType.msoGroup) continue;
                    foreach (dynamic _item in _shape.GroupItems)
                    {
                        res.KsAnswerTxt += string.Format("{0}|", ((MsoShapeType)_item.Type).ToString());
                    }
                    // Trimming before appending '#' removes the trailing '|' left by the last
                    // member; earlier groups already end in '#', so their text is not affected.
                    res.KsAnswerTxt = res.KsAnswerTxt.Trim('|');
                    res.KsAnswerTxt += "#";
                }
                res.KsAnswerTxt = res.KsAnswerTxt.Trim('#');
            }
            else if (enumCase == WordFormatPictureEnum.PicStyle)
            {
                res.KsAnswerTxt = "";
                // Define2 is normalised to end in one '|' and saved back, so each type can be
                // matched as "NAME|" (case-insensitive). For example, "msoPicture" becomes
                // "msoPicture|".
                this.Define2 = this.Define2.Trim('|') + "|";
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (_shape.Type == MsoShapeType.msoGroup)
                    {
                        foreach (dynamic _item in _shape.GroupItems)
                        {
                            // For groups, each member is tested and reported individually; the
                            // group shape itself never produces an entry in this branch.
                            if (this.Define2.ToUpper().Contains(((MsoShapeType)_item.Type).ToString().ToUpper() + "|"))
                            {
                                res.KsAnswerTxt += ShapeAttr(_item, this.Define1) + "#";
                            }
                        }
                    }
                    else
                    {
                        if (this.Define2.ToUpper().Contains(((MsoShapeType)_shape.Type).ToString().ToUpper() + "|"))
                        {
                            res.KsAnswerTxt += ShapeAttr(_shape, this.Define1) + "#";
                        }
                    }
                }
                // Inline shapes report WdInlineShapeType names such as wdInlineShapePicture, so
                // Define2 must list those names for inline items to match.
                foreach (var _shapes in document.InlineShapes)
                {
                    InlineShape _shape = (InlineShape)_shapes;
                    if (this.Define2.ToUpper().Contains(_shape.Type.ToString().ToUpper() + "|"))
                    {
                        res.KsAnswerTxt += ShapeAttr(_shape, this.Define1) + "#";
                    }
                }
                res.KsAnswerTxt = res.KsAnswerTxt.Trim('#');
            }
            else if (enumCase == WordFormatPictureEnum.MultipleShapeAlign)
            {
                // "0" is the answer whenever fewer than two positions are collected, including
                // when Define2 is not one of the three alignment labels.
                res.KsAnswerTxt = "0";
                // In this branch, Define1 holds the type list, normalised like Define2 in
                // PicStyle, and Define2 holds the alignment mode.
                this.Define1 = this.Define1.Trim('|') + "|";
                List<float> positoins = new List<float>();
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (_shape.Type == MsoShapeType.msoGroup)
                    {
                        foreach (dynamic _item in _shape.GroupItems)
                        {
                            var _type = (MsoShapeType)_item.Type;
                            if (this.Define1.ToUpper().Contains(_type.ToString().ToUpper() + "|"))
                            {
                                // Positions are capped at 20. This break only leaves the member
                                // loop, so the check after each top-level shape is what stops the
                                // outer loop.
                                if (positoins.Count >= 20) break;
                                // Define2 must exactly equal the top, left or right alignment
                                // label; any other text adds no positions.
                                if (this.Define2.Equals("顶端对齐"))
                                {
                                    positoins.Add(_item.Top);
                                }
                                else if (this.Define2.Equals("左对齐"))
                                {
                                    positoins.Add(_item.Left);
                                }
                                else if (this.Define2.Equals("右对齐"))
                                {
                                    positoins.Add(_item.Left + _item.Width);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.Define1.ToUpper().Contains(((MsoShapeType)_shape.Type).ToString().ToUpper() + "|"))
                        {
                            if (this.Define2.Equals("顶端对齐"))
                            {
                                positoins.Add(_shape.Top);
                            }
                            else if (this.Define2.Equals("左对齐"))
                            {
                                positoins.Add(_shape.Left);
                            }
                            else if (this.Define2.Equals("右对齐"))
                            {
                                // For a top-level picture, the right edge comes from the crop's
                                // ShapeLeft plus ShapeWidth; every other shape, including pictures
                                // inside groups, uses Left plus Width.
                                if (_shape.Type.Equals(MsoShapeType.msoPicture))
                                    positoins.Add(_shape.PictureFormat.Crop.ShapeLeft + _shape.PictureFormat.Crop.ShapeWidth);
                                else
                                    positoins.Add(_shape.Left + _shape.Width);
                            }
                        }
                    }
                    if (positoins.Count >= 20) break;
                }
                if (positoins.Count > 1)
                {
                    // f[i] counts how many other positions lie within 0.5 points of position i.
                    // The answer is the largest count plus one. For example, 10, 10.3 and 50 give
                    // f = [1,1,0] and "2"; 10, 10.4 and 10.8 give [1,2,1] and "3", because
                    // closeness is measured from one shape and does not chain.
                    int[] f = new int[positoins.Count];
                    for (int i = 0; i < positoins.Count; i++)
                    {
                        for (int j = i + 1; j < positoins.Count; j++)
                        {
                            if (Math.Abs(positoins[i] - positoins[j]) <= 0.5f)//误差控制
                            {
                                f[i]++;
                                f[j]++;
                            }
                        }
                    }
                    res.KsAnswerTxt = (Convert.ToInt32(f.OrderByDescending(x => x).ToArray().GetValue(0)) + 1).ToString();
                }
                res.KsAnswerDescription = (this.Define1 + this.Define2).Trim('|');
            }
            else if (enumCase == WordFormatPictureEnum.ShapeCount)
            {
                // Matching here is a case-insensitive substring test with no '|' delimiter. A
                // group is counted only through its members, and only when Define1 names msoGroup
                // as well as the member's type.
                int ctn = 0;
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (this.Define1.ToUpper().Contains(((MsoShapeType)_shape.Type).ToString().ToUpper()))
                    {
                        if (_shape.Type == MsoShapeType.msoGroup)
                        {
                            foreach (dynamic _item in _shape.GroupItems)
                            {
                                var _type = (MsoShapeType)_item.Type;
                                if (this.Define1.ToUpper().Contains(_type.ToString().ToUpper()))
                                {
                                    ctn++;
                                }
                            }
                        }
                        else
                        {
                            ctn++;
                        }
                    }
                }
                // Inline shapes are matched by their WdInlineShapeType name against the same
                // Define1 text.
                foreach (var _shapes in document.InlineShapes)
                {
                    InlineShape _shape = (InlineShape)_shapes;
                    if (this.Define1.ToUpper().Contains(_shape.Type.ToString().ToUpper()))
                    {
                        ctn++;
                    }
                }
                res.KsAnswerTxt = ctn.ToString();
            }
            else if (enumCase == WordFormatPictureEnum.ShapeLockAnchorCount)
            {
                int ctn = 0;
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (this.Define1.ToUpper().Contains(((MsoShapeType)_shape.Type).ToString().ToUpper()))
                    {
                        // Word's COM interface uses -1 for true, so negating LockAnchor and
                        // comparing to 1 counts shapes whose anchor is locked.
                        if (_shape.LockAnchor * -1 == 1)
                        {
                            ctn++;
                        }
                    }
                }
                res.KsAnswerTxt = ctn.ToString();
            }
            else if (enumCase == WordFormatPictureEnum.LockAspectRatioCount)
            {
                int ctn = 0;
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (this.Define1.ToUpper().Contains(((MsoShapeType)_shape.Type).ToString().ToUpper()))
                    {
                        // Only shapes whose type name appears in Define1 and whose aspect ratio is
                        // locked are counted.
                        if (_shape.LockAspectRatio == MsoTriState.msoTrue)
                        {
                            ctn++;
                        }
                    }
                }
                res.KsAnswerTxt = ctn.ToString();
            }
            else if (enumCase == WordFormatPictureEnum.ShapeCountBySize)
            {
                // The substring test is reversed here: the shape's type name must contain Define1,
                // so "Picture" matches msoPicture and msoLinkedPicture.
                int ctn = 0;
                int limit = 0;
                string ds = "";
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    limit++;
                    // limit counts every shape visited, not only matches, so at most the first 50
                    // shapes are examined; it is reset before the inline pass, which gets its own
                    // 50.
                    if (limit > 50) break;
                    if (_shape.Type.ToString().ToUpper().Contains(this.Define1.ToUpper()))
                    {
                        if (IsRuleShapeBySize(_shape, this.Define2, this.Define3))
                        {
                            ctn++;
                        }
                        // ds lists the size in centimetres of every type-matched shape, whether or
                        // not IsRuleShapeBySize accepted it.
                        ds += string.Format("Type:{0} {1}*{2};", _shape.Type.ToString(), MsOfficeConvert.PToCm(_shape.Width), MsOfficeConvert.PToCm(_shape.Height));
                    }

                }
                limit = 0;
                foreach (var _shapes in document.InlineShapes)
                {
                    InlineShape _shape = (InlineShape)_shapes;
                    limit++;
                    if (limit > 50) break;
                    if (_shape.Type.ToString().ToUpper().Contains(this.Define1.ToUpper()))
                    {
                        if (IsRuleShapeBySize(_shape, this.Define2, this.Define3))
                        {
                            ctn++;
                        }
                        ds += string.Format("Type:{0} {1}*{2};", _shape.Type.ToString(), MsOfficeConvert.PToCm(_shape.Width), MsOfficeConvert.PToCm(_shape.Height));
                    }
                }
                res.KsAnswerTxt = ctn.ToString();
                res.KsAnswerDescription = string.Format("符合尺寸（图形宽：{0} * 高：{1}）的照片个数", base.Define2, base.Define3);
                if (base.Define4 == "--")
                {
                    // The size list is appended to the description only when Define4 is exactly
                    // "--".
                    res.KsAnswerDescription += "\n" + ds;
                }
            }
            else if (enumCase == WordFormatPictureEnum.PicWidth_CM || enumCase == WordFormatPictureEnum.PicHeight_CM || enumCase == WordFormatPictureEnum.PicSize_CM || enumCase == WordFormatPictureEnum.PicAlignment || enumCase == WordFormatPictureEnum.PicKeepWithNext || enumCase == WordFormatPictureEnum.PicNextText)
            {
                // When Define1 is "InlineShapes", only inline pictures are read. index is their
                // 1-based position among inline pictures only, padded to three digits and searched
                // for in Define2. For example, the third picture is "003" and is selected when
                // Define2 is "001,003".
                if (Define1 == "InlineShapes")
                {
                    int index = 0;
                    foreach (var _shapes in document.InlineShapes)
                    {
                        InlineShape _shape = (InlineShape)_shapes;
                        if (_shape.Type == WdInlineShapeType.wdInlineShapePicture)
                        {
                            index++;
                            if (this.Define2.Contains(index.ToString().PadLeft(3, '0')))
                            {
                                if (enumCase == WordFormatPictureEnum.PicAlignment)
                                {
                                    // Alignment and KeepWithNext are read from the paragraphs of
                                    // the picture's range, and each value is followed by '|'.
                                    res.KsAnswerTxt += _shape.Range.Paragraphs.Alignment.ToString() + "|";
                                }
                                else if (enumCase == WordFormatPictureEnum.PicKeepWithNext)
                                {
                                    // Negating the COM true value -1 turns "keep with next" into
                                    // 1.
                                    res.KsAnswerTxt += (_shape.Range.Paragraphs.KeepWithNext * -1).ToString() + "|";
                                }
                                else if (enumCase == WordFormatPictureEnum.PicNextText)
                                {
                                    // The range runs from the picture's end to the end of the
                                    // document. Only the first Define3 paragraphs add their text,
                                    // with line breaks removed; a non-numeric Define3 makes
                                    // Convert.ToInt32 throw.
                                    var _doc = document.Range(_shape.Range.End, Type.Missing);
                                    for (int i = 1; i <= _doc.Paragraphs.Count; ++i)
                                    {
                                        if (i > Convert.ToInt32(base.Define3)) continue;
                                        res.KsAnswerTxt += _doc.Paragraphs[i].Range.Text.Replace("\r", "").Replace("\n", "");
                                    }
                                }
                                else
                                {
                                    res.KsAnswerTxt += PicAttr(_shape, enumCase);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Floating shapes qualify if they are pictures, or groups when Define3
                    // mentions grouped shapes and IsGroupPic accepts them.
                    foreach (var _shapes in document.Shapes)
                    {
                        Shape _shape = (Shape)_shapes;
                        if (_shape.Type != MsoShapeType.msoPicture && !(base.Define3.Contains("组合图形") && IsGroupPic(_shape)))
                            continue;
                        // Names are compared with spaces removed and case ignored, in either
                        // direction. For example, Pic_Name "Picture 1" matches shape "Picture 12",
                        // because "PICTURE12" contains "PICTURE1".
                        if (Pic_Name.Replace(" ", "").ToUpper().Contains(_shape.Name.Replace(" ", "").ToUpper()) || _shape.Name.Replace(" ", "").ToUpper().Contains(Pic_Name.Replace(" ", "").ToUpper()))
                        {
                            res.KsAnswerTxt += PicAttr(_shape, enumCase);
                        }
                    }
                }
            }
            else
            {
                // Every remaining enum value comes here. The floating loop writes only for
                // WrapFormat, ReflectionType and PicVisible, using the same picture or group
                // filter as above.
                foreach (var _shapes in document.Shapes)
                {
                    Shape _shape = (Shape)_shapes;
                    if (_shape.Type != MsoShapeType.msoPicture && !(base.Define3.Contains("组合图形") && IsGroupPic(_shape)))
                        continue;
                    if (enumCase == WordFormatPictureEnum.WrapFormat)
                    {
                        // If Define3 asks for the wrap type only, shape names are left out, so the
                        // answer is a bare list of wrap types.
                        if (this.Define3.Contains("仅环绕方式"))
                        {
                            res.KsAnswerTxt += ((WdWrapType)_shape.WrapFormat.Type).ToString() + "|";
                        }
                        else
                        {
                            res.KsAnswerTxt += (_shape.Name + "_" + ((WdWrapType)_shape.WrapFormat.Type).ToString() + "|");
                        }
                    }
                    else if (enumCase == WordFormatPictureEnum.ReflectionType)
                    {
                        res.KsAnswerTxt += (_shape.Name + "_" + ((MsoReflectionType)_shape.Reflection.Type).ToString() + "|");
                    }
                    else if (enumCase == WordFormatPictureEnum.PicVisible)
                    {
                        res.KsAnswerTxt += (_shape.Name + "_" + _shape.Visible.ToString() + "|");
                    }

                }
                // The inline loop writes only for ParaStyle. i counts every inline shape, pictures
                // or not, from 1, so entries read "1_StyleName|".
                int i = 1;
                foreach (var _shapes in document.InlineShapes)
                {
                    InlineShape _shape = (InlineShape)_shapes;
                    if (enumCase == WordFormatPictureEnum.ParaStyle)
                    {
                        res.KsAnswerTxt += (i.ToString() + "_" + _shape.Range.ParagraphStyle.NameLocal + "|");
                    }
                    i++;
                }
            }
            // Every branch returns res. Unsupported keys carry ErrInfo, and every other branch
            // carries KsAnswerTxt and, for some, KsAnswerDescription.
            return res;
        }
    }
}
