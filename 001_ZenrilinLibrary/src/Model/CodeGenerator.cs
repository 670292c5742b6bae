using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// A five-character group with no repeated character. Characters land in random free slots, and
    /// their unit weights are summed.
    /// </summary>
    public class GroupItem
    {
        private char[] _chars = new char[5];
        /// <summary>
        /// Free slot indexes as digits; each one is removed once it is filled.
        /// </summary>
        private string _places = "01234";
        public char[] Chars
        {
            get { return _chars; }
        }

        private int _units;
        public int Units
        {
            get { return _units; }
        }

        public int MarginUnits { get; private set; }

        public int MarginTolerance { get; private set; }

        public GroupItem(int marginUnits, int tolerance)
        {
            MarginUnits = marginUnits;
            MarginTolerance = tolerance;
        }

        public bool AddChar(char @char)
        {
            if (_chars.Contains(@char))
                return false;

            // For example, a tolerance of 15 gives 1.15.
            var margin = MarginTolerance * 0.01M + 1;

            // When the fourth character is placed (two slots empty), the running total may not
            // exceed MarginUnits. A MarginUnits of 0 means no balance.
            if (MarginUnits > 0 && _chars.Where(o => o == '\0').Count() == 2 && _units + StringExtensions.Alphabet[@char].Item2 > MarginUnits)
                return false;

            // The fifth character must bring the total within
            // MarginUnits/margin..MarginUnits*margin. For 56 and 15 that is about 48.7 to 64.4.
            if (MarginUnits > 0 && _chars.Where(o => o == '\0').Count() == 1)
            {
                var w = _units + StringExtensions.Alphabet[@char].Item2;
                if (w > MarginUnits * margin || w < MarginUnits / margin)
                    return false;
            }

            int place = int.Parse(_places[random.Next(_places.Length)].ToString());

            _chars[place] = @char;
            _units += StringExtensions.Alphabet[@char].Item2;
            _places = _places.Replace(place.ToString(), "");

            return true;
        }

        public void Clear()
        {
            _chars = new char[5];
            _places = "01234";
            _units = 0;
        }

        static Random random = new Random();
    }

    /// <summary>
    /// Builds speed/5 groups; for example, a speed of 102 gives 20 groups and the remainder is
    /// dropped.
    /// </summary>
    public class CodeGenerator
    {
        private List<RandEntity> _randEntities;
        private int _speed;
        public List<GroupItem> Groups { get; private set; }

        public int Speed { get { return _speed; } }

        private string _chars = string.Empty;

        public CodeGenerator(int speed, CompetitionType type)
        {
            _speed = speed;
            _randEntities = new List<RandEntity>(speed);

            var units = 0;
            var tolerance = 0;

            switch (type)
            {
                case CompetitionType.Letters:
                    _chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    units = 56;
                    tolerance = 15;
                    break;
                case CompetitionType.Digits:
                    _chars = "0123456789";
                    break;
                case CompetitionType.Mixed:
                    _chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,?/=";
                    break;
                default:
                    break;
            }

            Groups = new List<GroupItem>(speed / 5);

            // Integer division: 100 letters over 26 characters gives 3, plus one makes 4.
            var minCount = (speed / _chars.Count()) + 1;

            foreach (var item in _chars)
            {
                _randEntities.Add(new RandEntity(item, StringExtensions.Alphabet[item].Item2, minCount));
            }

            for (int i = 0; i < speed / 5; i++)
            {
                Groups.Add(new GroupItem(units, tolerance));
            }
        }

        static Random _random = new Random();
        public void Generate()
        {
            foreach (var item in Groups)
            {
                var restarted = false;
                for (int j = 0; j < 5; j++)
                {
                    char c;
                    RandEntity randEntity;
                    var tries = 0;
                    // Past 1000 tries a locked character may be taken again; past 2000 the group
                    // starts again, as its first characters leave no room for a balanced group,
                    // and gives its characters back. From its second start on, any of its characters
                    // may be a locked one: the unlocked ones may make no balanced group at all.
                    while (true)
                    {
                        c = _chars[_random.Next(_chars.Length)];
                        randEntity = _randEntities.Where(o => o.Char == c).Single();

                        if ((!randEntity.Locked || tries > 1000 || restarted) && item.AddChar(randEntity.Char))
                            break;
                        if (++tries > 2000)
                        {
                            foreach (var thrown in item.Chars.Where(o => o != '\0'))
                                _randEntities.Single(o => o.Char == thrown).Decrease();
                            item.Clear();
                            j = 0;
                            if (!restarted)
                                tries = 0;
                            restarted = true;
                        }
                    }

                    // Only accepted characters are counted.
                    randEntity.Increase();
                }
            }
        }

        public string Text
        {
            get
            {
                StringBuilder temp = new StringBuilder();

                foreach (var item in Groups)
                {
                    temp.Append(string.Join("", item.Chars)).Append(" ");
                }

                return temp.ToString().Trim();
            }
        }

        public Dictionary<char, int> Stats
        {
            get
            {
                // Per-character counts over all groups, spaces removed, ordered by character.
                return Text.Replace(" ", "")
                    .GroupBy(o => o, (o, p) => new { Key = o, Count = p.Count() })
                    .OrderBy(o => o.Key)
                    .ToDictionary(o => o.Key, o => o.Count);
            }
        }
    }
}
