/*
 * Models a saved project: a collection of screen elements plus ownership, sharing and
 * save-permission settings, all carried as DataContract members except ProjectSettings. IsEmpty
 * asks each Screen in Screens whether it holds only FeedBack controls. ToBytes hands the whole
 * object to Serializer to get JSON bytes. Only the two save flags raise change notifications; the
 * other setters just store the value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class Project : BaseElement
    {
        private bool localSave;
        private bool webSave;
        private List<string> _privateUserList;
        private int? _sharedUserCount;
        private string _ownerId;
        private ProjectType mProjectType;
        private BaseProjectSettings _projectSettings;

        [DataMember(EmitDefaultValue = false, Name = "shsc")]
        public int? SharedUserCount
        {
            get
            {
                return this._sharedUserCount;
            }
            set
            {
                this._sharedUserCount = value;
            }
        }

        /// <summary>
        /// DataContract deserialization does not run constructors, so these defaults apply only to
        /// projects created in code; a loaded project takes its values from the data, and any
        /// omitted members stay at their type defaults.
        /// </summary>
        public Project()
        {
            this.Screens = new Collection<BaseElement>();
            // Both save flags start true; because EmitDefaultValue is false, a false flag is left
            // out of the output and reads back as false.
            this.localSave = true;
            this.webSave = true;
            _privateUserList = new List<string>();
            this.SharedUserCount = null;
            OwnerId = null;
        }
        [DataMember(EmitDefaultValue = false, Name = "prusl")]
        public List<string> PrivateUserList
        {
            get
            {
                return this._privateUserList;
            }
            set
            {
                this._privateUserList = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "scr")]
        public Collection<BaseElement> Screens { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "ownid")]
        public string OwnerId
        {
            get { return this._ownerId; }
            set { this._ownerId = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the project may be saved on the website.
        /// </summary>
        /// <value><c>true</c> if the project may be saved on the website; otherwise, <c>false</c>.
        /// </value>
        [DataMember(EmitDefaultValue = false, Name = "allwwsv")]
        public bool AllowWebSave
        {
            get { return webSave; }
            set
            {
                if (webSave != value)
                {
                    webSave = value;
                    OnPropertyChanged("AllowWebSave");
                }
            }
        }

        [DataMember(EmitDefaultValue = false, Name = "allwlsv")]
        public bool AllowLocalSave
        {
            get { return localSave; }
            set
            {
                if (localSave != value)
                {
                    localSave = value;
                    OnPropertyChanged("AllowLocalSave");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            // Elements in Screens that are not a Screen are skipped, and an empty collection gives
            // true, since All over no items is true.
            get { return Screens.OfType<Screen>().All(item => item.IsEmpty); }
        }
        /// <summary>
        /// EmitDefaultValue is true here, so the project type is written even when it holds its
        /// default value.
        /// </summary>
        [DataMember(EmitDefaultValue = true, Name = "prtype")]
        public ProjectType ProjectType
        {
            get { return mProjectType; }
            set { mProjectType = value; }
        }
        /// <summary>
        /// This property has no DataMember attribute, so it is not part of the serialized project.
        /// </summary>
        public BaseProjectSettings ProjectSettings
        {
            get { return _projectSettings; }
            set { _projectSettings = value; }
        }

        /// <summary>
        /// The project as the Serializer writes it, ready to be saved or sent.
        /// </summary>
        public byte[] ToBytes()
        {
            return Serializer.ToBytes(this);
        }
    }
}
