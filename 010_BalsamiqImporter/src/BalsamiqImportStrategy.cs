/*
 * Turns a Balsamiq mockup XML stream into a Screen. The root element supplies page-wide info, and
 * each "control" child of "controls" is routed by its controlTypeID to a converter from
 * ConvertStrategyFactory. Structural problems throw ImportFailedException: unreadable XML, no
 * root, bad mockup attributes or no controls element. A problem with a single control only adds a
 * warning to Result and skips that control. Converted controls, plus every control nested in a
 * Group, are sorted by ZIndex into the returned Screen.
 */
using Balsamiq.Importer.Interfaces;
using Balsamiq.Importer.Model;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Balsamiq.Importer
{
    /// <summary>
    /// Static Control Import Strategy
    /// </summary>
    public class BalsamiqImportStrategy : IImportStrategy
    {
        /// <summary>
        /// The mockup info
        /// </summary>
        private BalsamiqMockupInfo mockupInfo;

        /// <summary>
        /// Imports the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>Screen.</returns>
        public Screen Import(Stream stream)
        {
            // A fresh result is made on every call, so warnings from an earlier import never carry
            // over. Successful stays false unless the whole loop completes.
            this.Result = new ImportResult();
            XDocument doc;

            try
            {
                doc = XDocument.Load(stream);
            }
            catch (Exception ex)
            {
                // Any load failure, including malformed XML, is wrapped, so callers only need to
                // catch ImportFailedException.
                throw new ImportFailedException("Cannot load xml file", ex);
            }

            if (doc.Root == null)
            {
                throw new ImportFailedException("File is empty");
            }

            // Load returns null when any required root attribute is missing or does not parse.
            this.mockupInfo = BalsamiqMockupInfo.Load(doc.Root);
            if (mockupInfo == null)
            {
                throw new ImportFailedException("Cannot parse tag: mockup");
            }

            XElement controlsElement = doc.Root.Element("controls");
            if (controlsElement == null)
            {
                throw new ImportFailedException("Cannot find tag: controls");
            }

            var controls = new List<BaseElement>();
            foreach (XElement controlElement in controlsElement.Elements("control"))
            {
                string controlType;
                if (controlElement.TryGetAttributeValue("controlTypeID", out controlType) == false)
                {
                    // A control without a type ID gets severity 0; unknown or unconvertible types
                    // below get severity 1.
                    this.Result.AddWarning("No controlTypeID attribute", 0);
                    continue;
                }

                IConvertStrategy strategy = ConvertStrategyFactory.Get(controlType);
                if (strategy == null)
                {
                    this.Result.AddWarning(string.Format("No converter found for {0}", controlType), 1);
                    continue;
                }

                // The factory hands out one shared instance per control type, so the page info
                // must be assigned before every Generate call.
                strategy.MockupInfo = mockupInfo;
                BaseElement control = strategy.Generate(controlElement);
                if (control == null)
                {
                    this.Result.AddWarning(string.Format("Can't convert {0}", controlType), 1);
                    continue;
                }

                Group group = control as Group;
                if (group != null)
                {
                    // A Group contributes all its nested controls here and then itself on the next
                    // line, so everything ends up in one flat list.
                    controls.AddRange(group.GetAllControls());
                }

                controls.Add(control);
            }

            this.Result.Successful = true;
            // OrderBy is stable, so controls with equal ZIndex keep document order, with a group's
            // children before the group itself.
            return new Screen()
            {
                Controls = new System.Collections.ObjectModel.Collection<BaseElement>(controls.OrderBy(x => x.ZIndex).ToList()),
                FontFamily = mockupInfo.FontFace,
            };
        }

        /// <summary>
        /// Replaced with a new ImportResult at the start of each Import call.
        /// </summary>
        public ImportResult Result { get; set; }
    }
}
