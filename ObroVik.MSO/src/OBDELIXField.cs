namespace ObroVik.MSO {

    /// <summary>
    /// ObroVik.MSO.OBDELIXField
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public enum OBDELIXField {
        /// <summary>ACCRUEAT</summary>
        pfResourceAccrueAt = 205520915,
        /// <summary>ACTUALCOST</summary>
        pfResourceActualCost = 205520907,
        /// <summary>ACTUALOVERTIMECOST</summary>
        pfResourceActualOvertimeCost = 205520944,
        /// <summary>ACTUALOVERTIMEWORK</summary>
        pfResourceActualOvertimeWork = 205520935,
        /// <summary>ACTUALOVERTIMEWORKPROTECTED</summary>
        pfResourceActualOvertimeWorkProtected = 205521617,
        /// <summary>ACTUALWORK</summary>
        pfResourceActualWork = 205520910,
        /// <summary>ACTUALWORKPROTECTED</summary>
        pfResourceActualWorkProtected = 205521616,
        /// <summary>ACWP</summary>
        pfResourceACWP = 205520949,
        /// <summary>ASSIGNMENTDELAY</summary>
        pfResourceAssignmentDelay = 205521153,
        /// <summary>ASSIGNMENTUNITS</summary>
        pfResourceAssignmentUnits = 205521154,
        /// <summary>AVAILABLEFROM</summary>
        pfResourceAvailableFrom = 205520953,
        /// <summary>AVAILABLETO</summary>
        pfResourceAvailableTo = 205520954,
        /// <summary>BASECALENDAR</summary>
        pfResourceBaseCalendar = 205520901,
        /// <summary>BASELINE10COST</summary>
        pfResourceBaseline10Cost = 205521329,
        /// <summary>BASELINE10FINISH</summary>
        pfResourceBaseline10Finish = 205521335,
        /// <summary>BASELINE10START</summary>
        pfResourceBaseline10Start = 205521334,
        /// <summary>BASELINE10WORK</summary>
        pfResourceBaseline10Work = 205521328,
        /// <summary>BASELINE1COST</summary>
        pfResourceBaseline1Cost = 205521239,
        /// <summary>BASELINE1FINISH</summary>
        pfResourceBaseline1Finish = 205521245,
        /// <summary>BASELINE1START</summary>
        pfResourceBaseline1Start = 205521244,
        /// <summary>BASELINE1WORK</summary>
        pfResourceBaseline1Work = 205521238,
        /// <summary>BASELINE2COST</summary>
        pfResourceBaseline2Cost = 205521249,
        /// <summary>BASELINE2FINISH</summary>
        pfResourceBaseline2Finish = 205521255,
        /// <summary>BASELINE2START</summary>
        pfResourceBaseline2Start = 205521254,
        /// <summary>BASELINE2WORK</summary>
        pfResourceBaseline2Work = 205521248,
        /// <summary>BASELINE3COST</summary>
        pfResourceBaseline3Cost = 205521259,
        /// <summary>BASELINE3FINISH</summary>
        pfResourceBaseline3Finish = 205521265,
        /// <summary>BASELINE3START</summary>
        pfResourceBaseline3Start = 205521264,
        /// <summary>BASELINE3WORK</summary>
        pfResourceBaseline3Work = 205521258,
        /// <summary>BASELINE4COST</summary>
        pfResourceBaseline4Cost = 205521269,
        /// <summary>BASELINE4FINISH</summary>
        pfResourceBaseline4Finish = 205521275,
        /// <summary>BASELINE4START</summary>
        pfResourceBaseline4Start = 205521274,
        /// <summary>BASELINE4WORK</summary>
        pfResourceBaseline4Work = 205521268,
        /// <summary>BASELINE5COST</summary>
        pfResourceBaseline5Cost = 205521279,
        /// <summary>BASELINE5FINISH</summary>
        pfResourceBaseline5Finish = 205521285,
        /// <summary>BASELINE5START</summary>
        pfResourceBaseline5Start = 205521284,
        /// <summary>BASELINE5WORK</summary>
        pfResourceBaseline5Work = 205521278,
        /// <summary>BASELINE6COST</summary>
        pfResourceBaseline6Cost = 205521289,
        /// <summary>BASELINE6FINISH</summary>
        pfResourceBaseline6Finish = 205521295,
        /// <summary>BASELINE6START</summary>
        pfResourceBaseline6Start = 205521294,
        /// <summary>BASELINE6WORK</summary>
        pfResourceBaseline6Work = 205521288,
        /// <summary>BASELINE7COST</summary>
        pfResourceBaseline7Cost = 205521299,
        /// <summary>BASELINE7FINISH</summary>
        pfResourceBaseline7Finish = 205521305,
        /// <summary>BASELINE7START</summary>
        pfResourceBaseline7Start = 205521304,
        /// <summary>BASELINE7WORK</summary>
        pfResourceBaseline7Work = 205521298,
        /// <summary>BASELINE8COST</summary>
        pfResourceBaseline8Cost = 205521309,
        /// <summary>BASELINE8FINISH</summary>
        pfResourceBaseline8Finish = 205521315,
        /// <summary>BASELINE8START</summary>
        pfResourceBaseline8Start = 205521314,
        /// <summary>BASELINE8WORK</summary>
        pfResourceBaseline8Work = 205521308,
        /// <summary>BASELINE9COST</summary>
        pfResourceBaseline9Cost = 205521319,
        /// <summary>BASELINE9FINISH</summary>
        pfResourceBaseline9Finish = 205521325,
        /// <summary>BASELINE9START</summary>
        pfResourceBaseline9Start = 205521324,
        /// <summary>BASELINE9WORK</summary>
        pfResourceBaseline9Work = 205521318,
        /// <summary>BASELINECOST</summary>
        pfResourceBaselineCost = 205520913,
        /// <summary>BASELINEFINISH</summary>
        pfResourceBaselineFinish = 205521156,
        /// <summary>BASELINESTART</summary>
        pfResourceBaselineStart = 205521155,
        /// <summary>BASELINEWORK</summary>
        pfResourceBaselineWork = 205520911,
        /// <summary>BCWP</summary>
        pfResourceBCWP = 205520948,
        /// <summary>BCWS</summary>
        pfResourceBCWS = 205520947,
        /// <summary>BOOKINGTYPE</summary>
        pfResourceBookingType = 205521595,
        /// <summary>CANLEVEL</summary>
        pfResourceCanLevel = 205521059,
        /// <summary>CODE</summary>
        pfResourceCode = 205520906,
        /// <summary>CONFIRMED</summary>
        pfResourceConfirmed = 205521157,
        /// <summary>COST</summary>
        pfResourceCost = 205520908,
        /// <summary>COST1</summary>
        pfResourceCost1 = 205521019,
        /// <summary>COST10</summary>
        pfResourceCost10 = 205521068,
        /// <summary>COST2</summary>
        pfResourceCost2 = 205521020,
        /// <summary>COST3</summary>
        pfResourceCost3 = 205521021,
        /// <summary>COST4</summary>
        pfResourceCost4 = 205521062,
        /// <summary>COST5</summary>
        pfResourceCost5 = 205521063,
        /// <summary>COST6</summary>
        pfResourceCost6 = 205521064,
        /// <summary>COST7</summary>
        pfResourceCost7 = 205521065,
        /// <summary>COST8</summary>
        pfResourceCost8 = 205521066,
        /// <summary>COST9</summary>
        pfResourceCost9 = 205521067,
        /// <summary>COSTPERUSE</summary>
        pfResourceCostPerUse = 205520914,
        /// <summary>COSTRATETABLE</summary>
        pfResourceCostRateTable = 205521165,
        /// <summary>COSTVARIANCE</summary>
        pfResourceCostVariance = 205520920,
        /// <summary>CREATED</summary>
        pfResourceCreated = 205521622,
        /// <summary>CV</summary>
        pfResourceCV = 205521164,
        /// <summary>DATE1</summary>
        pfResourceDate1 = 205521069,
        /// <summary>DATE10</summary>
        pfResourceDate10 = 205521078,
        /// <summary>DATE2</summary>
        pfResourceDate2 = 205521070,
        /// <summary>DATE3</summary>
        pfResourceDate3 = 205521071,
        /// <summary>DATE4</summary>
        pfResourceDate4 = 205521072,
        /// <summary>DATE5</summary>
        pfResourceDate5 = 205521073,
        /// <summary>DATE6</summary>
        pfResourceDate6 = 205521074,
        /// <summary>DATE7</summary>
        pfResourceDate7 = 205521075,
        /// <summary>DATE8</summary>
        pfResourceDate8 = 205521076,
        /// <summary>DATE9</summary>
        pfResourceDate9 = 205521077,
        /// <summary>DEMANDEDREQUESTED</summary>
        pfResourceDemandedRequested = 205521586,
        /// <summary>DURATION1</summary>
        pfResourceDuration1 = 205521013,
        /// <summary>DURATION10</summary>
        pfResourceDuration10 = 205521085,
        /// <summary>DURATION2</summary>
        pfResourceDuration2 = 205521014,
        /// <summary>DURATION3</summary>
        pfResourceDuration3 = 205521015,
        /// <summary>DURATION4</summary>
        pfResourceDuration4 = 205521079,
        /// <summary>DURATION5</summary>
        pfResourceDuration5 = 205521080,
        /// <summary>DURATION6</summary>
        pfResourceDuration6 = 205521081,
        /// <summary>DURATION7</summary>
        pfResourceDuration7 = 205521082,
        /// <summary>DURATION8</summary>
        pfResourceDuration8 = 205521083,
        /// <summary>DURATION9</summary>
        pfResourceDuration9 = 205521084,
        /// <summary>EMAILADDRESS</summary>
        pfResourceEMailAddress = 205520931,
        /// <summary>ENTERPRISE</summary>
        pfResourceEnterprise = 205521587,
        /// <summary>ENTERPRISEBASECALENDAR</summary>
        pfResourceEnterpriseBaseCalendar = 205521583,
        /// <summary>ENTERPRISECHECKEDOUTBY</summary>
        pfResourceEnterpriseCheckedOutBy = 205521589,
        /// <summary>ENTERPRISECOST1</summary>
        pfResourceEnterpriseCost1 = 205521342,
        /// <summary>ENTERPRISECOST10</summary>
        pfResourceEnterpriseCost10 = 205521351,
        /// <summary>ENTERPRISECOST2</summary>
        pfResourceEnterpriseCost2 = 205521343,
        /// <summary>ENTERPRISECOST3</summary>
        pfResourceEnterpriseCost3 = 205521344,
        /// <summary>ENTERPRISECOST4</summary>
        pfResourceEnterpriseCost4 = 205521345,
        /// <summary>ENTERPRISECOST5</summary>
        pfResourceEnterpriseCost5 = 205521346,
        /// <summary>ENTERPRISECOST6</summary>
        pfResourceEnterpriseCost6 = 205521347,
        /// <summary>ENTERPRISECOST7</summary>
        pfResourceEnterpriseCost7 = 205521348,
        /// <summary>ENTERPRISECOST8</summary>
        pfResourceEnterpriseCost8 = 205521349,
        /// <summary>ENTERPRISECOST9</summary>
        pfResourceEnterpriseCost9 = 205521350,
        /// <summary>ENTERPRISEDATE1</summary>
        pfResourceEnterpriseDate1 = 205521352,
        /// <summary>ENTERPRISEDATE10</summary>
        pfResourceEnterpriseDate10 = 205521361,
        /// <summary>ENTERPRISEDATE11</summary>
        pfResourceEnterpriseDate11 = 205521362,
        /// <summary>ENTERPRISEDATE12</summary>
        pfResourceEnterpriseDate12 = 205521363,
        /// <summary>ENTERPRISEDATE13</summary>
        pfResourceEnterpriseDate13 = 205521364,
        /// <summary>ENTERPRISEDATE14</summary>
        pfResourceEnterpriseDate14 = 205521365,
        /// <summary>ENTERPRISEDATE15</summary>
        pfResourceEnterpriseDate15 = 205521366,
        /// <summary>ENTERPRISEDATE16</summary>
        pfResourceEnterpriseDate16 = 205521367,
        /// <summary>ENTERPRISEDATE17</summary>
        pfResourceEnterpriseDate17 = 205521368,
        /// <summary>ENTERPRISEDATE18</summary>
        pfResourceEnterpriseDate18 = 205521369,
        /// <summary>ENTERPRISEDATE19</summary>
        pfResourceEnterpriseDate19 = 205521370,
        /// <summary>ENTERPRISEDATE2</summary>
        pfResourceEnterpriseDate2 = 205521353,
        /// <summary>ENTERPRISEDATE20</summary>
        pfResourceEnterpriseDate20 = 205521371,
        /// <summary>ENTERPRISEDATE21</summary>
        pfResourceEnterpriseDate21 = 205521372,
        /// <summary>ENTERPRISEDATE22</summary>
        pfResourceEnterpriseDate22 = 205521373,
        /// <summary>ENTERPRISEDATE23</summary>
        pfResourceEnterpriseDate23 = 205521374,
        /// <summary>ENTERPRISEDATE24</summary>
        pfResourceEnterpriseDate24 = 205521375,
        /// <summary>ENTERPRISEDATE25</summary>
        pfResourceEnterpriseDate25 = 205521376,
        /// <summary>ENTERPRISEDATE26</summary>
        pfResourceEnterpriseDate26 = 205521377,
        /// <summary>ENTERPRISEDATE27</summary>
        pfResourceEnterpriseDate27 = 205521378,
        /// <summary>ENTERPRISEDATE28</summary>
        pfResourceEnterpriseDate28 = 205521379,
        /// <summary>ENTERPRISEDATE29</summary>
        pfResourceEnterpriseDate29 = 205521380,
        /// <summary>ENTERPRISEDATE3</summary>
        pfResourceEnterpriseDate3 = 205521354,
        /// <summary>ENTERPRISEDATE30</summary>
        pfResourceEnterpriseDate30 = 205521381,
        /// <summary>ENTERPRISEDATE4</summary>
        pfResourceEnterpriseDate4 = 205521355,
        /// <summary>ENTERPRISEDATE5</summary>
        pfResourceEnterpriseDate5 = 205521356,
        /// <summary>ENTERPRISEDATE6</summary>
        pfResourceEnterpriseDate6 = 205521357,
        /// <summary>ENTERPRISEDATE7</summary>
        pfResourceEnterpriseDate7 = 205521358,
        /// <summary>ENTERPRISEDATE8</summary>
        pfResourceEnterpriseDate8 = 205521359,
        /// <summary>ENTERPRISEDATE9</summary>
        pfResourceEnterpriseDate9 = 205521360,
        /// <summary>ENTERPRISEDURATION1</summary>
        pfResourceEnterpriseDuration1 = 205521382,
        /// <summary>ENTERPRISEDURATION10</summary>
        pfResourceEnterpriseDuration10 = 205521391,
        /// <summary>ENTERPRISEDURATION2</summary>
        pfResourceEnterpriseDuration2 = 205521383,
        /// <summary>ENTERPRISEDURATION3</summary>
        pfResourceEnterpriseDuration3 = 205521384,
        /// <summary>ENTERPRISEDURATION4</summary>
        pfResourceEnterpriseDuration4 = 205521385,
        /// <summary>ENTERPRISEDURATION5</summary>
        pfResourceEnterpriseDuration5 = 205521386,
        /// <summary>ENTERPRISEDURATION6</summary>
        pfResourceEnterpriseDuration6 = 205521387,
        /// <summary>ENTERPRISEDURATION7</summary>
        pfResourceEnterpriseDuration7 = 205521388,
        /// <summary>ENTERPRISEDURATION8</summary>
        pfResourceEnterpriseDuration8 = 205521389,
        /// <summary>ENTERPRISEDURATION9</summary>
        pfResourceEnterpriseDuration9 = 205521390,
        /// <summary>ENTERPRISEFLAG1</summary>
        pfResourceEnterpriseFlag1 = 205521402,
        /// <summary>ENTERPRISEFLAG10</summary>
        pfResourceEnterpriseFlag10 = 205521411,
        /// <summary>ENTERPRISEFLAG11</summary>
        pfResourceEnterpriseFlag11 = 205521412,
        /// <summary>ENTERPRISEFLAG12</summary>
        pfResourceEnterpriseFlag12 = 205521413,
        /// <summary>ENTERPRISEFLAG13</summary>
        pfResourceEnterpriseFlag13 = 205521414,
        /// <summary>ENTERPRISEFLAG14</summary>
        pfResourceEnterpriseFlag14 = 205521415,
        /// <summary>ENTERPRISEFLAG15</summary>
        pfResourceEnterpriseFlag15 = 205521416,
        /// <summary>ENTERPRISEFLAG16</summary>
        pfResourceEnterpriseFlag16 = 205521417,
        /// <summary>ENTERPRISEFLAG17</summary>
        pfResourceEnterpriseFlag17 = 205521418,
        /// <summary>ENTERPRISEFLAG18</summary>
        pfResourceEnterpriseFlag18 = 205521419,
        /// <summary>ENTERPRISEFLAG19</summary>
        pfResourceEnterpriseFlag19 = 205521420,
        /// <summary>ENTERPRISEFLAG2</summary>
        pfResourceEnterpriseFlag2 = 205521403,
        /// <summary>ENTERPRISEFLAG20</summary>
        pfResourceEnterpriseFlag20 = 205521421,
        /// <summary>ENTERPRISEFLAG3</summary>
        pfResourceEnterpriseFlag3 = 205521404,
        /// <summary>ENTERPRISEFLAG4</summary>
        pfResourceEnterpriseFlag4 = 205521405,
        /// <summary>ENTERPRISEFLAG5</summary>
        pfResourceEnterpriseFlag5 = 205521406,
        /// <summary>ENTERPRISEFLAG6</summary>
        pfResourceEnterpriseFlag6 = 205521407,
        /// <summary>ENTERPRISEFLAG7</summary>
        pfResourceEnterpriseFlag7 = 205521408,
        /// <summary>ENTERPRISEFLAG8</summary>
        pfResourceEnterpriseFlag8 = 205521409,
        /// <summary>ENTERPRISEFLAG9</summary>
        pfResourceEnterpriseFlag9 = 205521410,
        /// <summary>ENTERPRISEGENERIC</summary>
        pfResourceEnterpriseGeneric = 205521582,
        /// <summary>ENTERPRISEINACTIVE</summary>
        pfResourceEnterpriseInactive = 205521592,
        /// <summary>ENTERPRISEISCHECKEDOUT</summary>
        pfResourceEnterpriseIsCheckedOut = 205521588,
        /// <summary>ENTERPRISELASTMODIFIEDDATE</summary>
        pfResourceEnterpriseLastModifiedDate = 205521590,
        /// <summary>ENTERPRISEMULTIVALUE20</summary>
        pfResourceEnterpriseMultiValue20 = 205521596,
        /// <summary>ENTERPRISEMULTIVALUE21</summary>
        pfResourceEnterpriseMultiValue21 = 205521598,
        /// <summary>ENTERPRISEMULTIVALUE22</summary>
        pfResourceEnterpriseMultiValue22 = 205521600,
        /// <summary>ENTERPRISEMULTIVALUE23</summary>
        pfResourceEnterpriseMultiValue23 = 205521602,
        /// <summary>ENTERPRISEMULTIVALUE24</summary>
        pfResourceEnterpriseMultiValue24 = 205521604,
        /// <summary>ENTERPRISEMULTIVALUE25</summary>
        pfResourceEnterpriseMultiValue25 = 205521606,
        /// <summary>ENTERPRISEMULTIVALUE26</summary>
        pfResourceEnterpriseMultiValue26 = 205521608,
        /// <summary>ENTERPRISEMULTIVALUE27</summary>
        pfResourceEnterpriseMultiValue27 = 205521610,
        /// <summary>ENTERPRISEMULTIVALUE28</summary>
        pfResourceEnterpriseMultiValue28 = 205521612,
        /// <summary>ENTERPRISEMULTIVALUE29</summary>
        pfResourceEnterpriseMultiValue29 = 205521614,
        /// <summary>ENTERPRISENAMEUSED</summary>
        pfResourceEnterpriseNameUsed = 205521585,
        /// <summary>ENTERPRISENUMBER1</summary>
        pfResourceEnterpriseNumber1 = 205521442,
        /// <summary>ENTERPRISENUMBER10</summary>
        pfResourceEnterpriseNumber10 = 205521451,
        /// <summary>ENTERPRISENUMBER11</summary>
        pfResourceEnterpriseNumber11 = 205521452,
        /// <summary>ENTERPRISENUMBER12</summary>
        pfResourceEnterpriseNumber12 = 205521453,
        /// <summary>ENTERPRISENUMBER13</summary>
        pfResourceEnterpriseNumber13 = 205521454,
        /// <summary>ENTERPRISENUMBER14</summary>
        pfResourceEnterpriseNumber14 = 205521455,
        /// <summary>ENTERPRISENUMBER15</summary>
        pfResourceEnterpriseNumber15 = 205521456,
        /// <summary>ENTERPRISENUMBER16</summary>
        pfResourceEnterpriseNumber16 = 205521457,
        /// <summary>ENTERPRISENUMBER17</summary>
        pfResourceEnterpriseNumber17 = 205521458,
        /// <summary>ENTERPRISENUMBER18</summary>
        pfResourceEnterpriseNumber18 = 205521459,
        /// <summary>ENTERPRISENUMBER19</summary>
        pfResourceEnterpriseNumber19 = 205521460,
        /// <summary>ENTERPRISENUMBER2</summary>
        pfResourceEnterpriseNumber2 = 205521443,
        /// <summary>ENTERPRISENUMBER20</summary>
        pfResourceEnterpriseNumber20 = 205521461,
        /// <summary>ENTERPRISENUMBER21</summary>
        pfResourceEnterpriseNumber21 = 205521462,
        /// <summary>ENTERPRISENUMBER22</summary>
        pfResourceEnterpriseNumber22 = 205521463,
        /// <summary>ENTERPRISENUMBER23</summary>
        pfResourceEnterpriseNumber23 = 205521464,
        /// <summary>ENTERPRISENUMBER24</summary>
        pfResourceEnterpriseNumber24 = 205521465,
        /// <summary>ENTERPRISENUMBER25</summary>
        pfResourceEnterpriseNumber25 = 205521466,
        /// <summary>ENTERPRISENUMBER26</summary>
        pfResourceEnterpriseNumber26 = 205521467,
        /// <summary>ENTERPRISENUMBER27</summary>
        pfResourceEnterpriseNumber27 = 205521468,
        /// <summary>ENTERPRISENUMBER28</summary>
        pfResourceEnterpriseNumber28 = 205521469,
        /// <summary>ENTERPRISENUMBER29</summary>
        pfResourceEnterpriseNumber29 = 205521470,
        /// <summary>ENTERPRISENUMBER3</summary>
        pfResourceEnterpriseNumber3 = 205521444,
        /// <summary>ENTERPRISENUMBER30</summary>
        pfResourceEnterpriseNumber30 = 205521471,
        /// <summary>ENTERPRISENUMBER31</summary>
        pfResourceEnterpriseNumber31 = 205521472,
        /// <summary>ENTERPRISENUMBER32</summary>
        pfResourceEnterpriseNumber32 = 205521473,
        /// <summary>ENTERPRISENUMBER33</summary>
        pfResourceEnterpriseNumber33 = 205521474,
        /// <summary>ENTERPRISENUMBER34</summary>
        pfResourceEnterpriseNumber34 = 205521475,
        /// <summary>ENTERPRISENUMBER35</summary>
        pfResourceEnterpriseNumber35 = 205521476,
        /// <summary>ENTERPRISENUMBER36</summary>
        pfResourceEnterpriseNumber36 = 205521477,
        /// <summary>ENTERPRISENUMBER37</summary>
        pfResourceEnterpriseNumber37 = 205521478,
        /// <summary>ENTERPRISENUMBER38</summary>
        pfResourceEnterpriseNumber38 = 205521479,
        /// <summary>ENTERPRISENUMBER39</summary>
        pfResourceEnterpriseNumber39 = 205521480,
        /// <summary>ENTERPRISENUMBER4</summary>
        pfResourceEnterpriseNumber4 = 205521445,
        /// <summary>ENTERPRISENUMBER40</summary>
        pfResourceEnterpriseNumber40 = 205521481,
        /// <summary>ENTERPRISENUMBER5</summary>
        pfResourceEnterpriseNumber5 = 205521446,
        /// <summary>ENTERPRISENUMBER6</summary>
        pfResourceEnterpriseNumber6 = 205521447,
        /// <summary>ENTERPRISENUMBER7</summary>
        pfResourceEnterpriseNumber7 = 205521448,
        /// <summary>ENTERPRISENUMBER8</summary>
        pfResourceEnterpriseNumber8 = 205521449,
        /// <summary>ENTERPRISENUMBER9</summary>
        pfResourceEnterpriseNumber9 = 205521450,
        /// <summary>ENTERPRISEOUTLINECODE1</summary>
        pfResourceEnterpriseOutlineCode1 = 205521482,
        /// <summary>ENTERPRISEOUTLINECODE10</summary>
        pfResourceEnterpriseOutlineCode10 = 205521500,
        /// <summary>ENTERPRISEOUTLINECODE11</summary>
        pfResourceEnterpriseOutlineCode11 = 205521502,
        /// <summary>ENTERPRISEOUTLINECODE12</summary>
        pfResourceEnterpriseOutlineCode12 = 205521504,
        /// <summary>ENTERPRISEOUTLINECODE13</summary>
        pfResourceEnterpriseOutlineCode13 = 205521506,
        /// <summary>ENTERPRISEOUTLINECODE14</summary>
        pfResourceEnterpriseOutlineCode14 = 205521508,
        /// <summary>ENTERPRISEOUTLINECODE15</summary>
        pfResourceEnterpriseOutlineCode15 = 205521510,
        /// <summary>ENTERPRISEOUTLINECODE16</summary>
        pfResourceEnterpriseOutlineCode16 = 205521512,
        /// <summary>ENTERPRISEOUTLINECODE17</summary>
        pfResourceEnterpriseOutlineCode17 = 205521514,
        /// <summary>ENTERPRISEOUTLINECODE18</summary>
        pfResourceEnterpriseOutlineCode18 = 205521516,
        /// <summary>ENTERPRISEOUTLINECODE19</summary>
        pfResourceEnterpriseOutlineCode19 = 205521518,
        /// <summary>ENTERPRISEOUTLINECODE2</summary>
        pfResourceEnterpriseOutlineCode2 = 205521484,
        /// <summary>ENTERPRISEOUTLINECODE20</summary>
        pfResourceEnterpriseOutlineCode20 = 205521520,
        /// <summary>ENTERPRISEOUTLINECODE21</summary>
        pfResourceEnterpriseOutlineCode21 = 205521522,
        /// <summary>ENTERPRISEOUTLINECODE22</summary>
        pfResourceEnterpriseOutlineCode22 = 205521524,
        /// <summary>ENTERPRISEOUTLINECODE23</summary>
        pfResourceEnterpriseOutlineCode23 = 205521526,
        /// <summary>ENTERPRISEOUTLINECODE24</summary>
        pfResourceEnterpriseOutlineCode24 = 205521528,
        /// <summary>ENTERPRISEOUTLINECODE25</summary>
        pfResourceEnterpriseOutlineCode25 = 205521530,
        /// <summary>ENTERPRISEOUTLINECODE26</summary>
        pfResourceEnterpriseOutlineCode26 = 205521532,
        /// <summary>ENTERPRISEOUTLINECODE27</summary>
        pfResourceEnterpriseOutlineCode27 = 205521534,
        /// <summary>ENTERPRISEOUTLINECODE28</summary>
        pfResourceEnterpriseOutlineCode28 = 205521536,
        /// <summary>ENTERPRISEOUTLINECODE29</summary>
        pfResourceEnterpriseOutlineCode29 = 205521538,
        /// <summary>ENTERPRISEOUTLINECODE3</summary>
        pfResourceEnterpriseOutlineCode3 = 205521486,
        /// <summary>ENTERPRISEOUTLINECODE4</summary>
        pfResourceEnterpriseOutlineCode4 = 205521488,
        /// <summary>ENTERPRISEOUTLINECODE5</summary>
        pfResourceEnterpriseOutlineCode5 = 205521490,
        /// <summary>ENTERPRISEOUTLINECODE6</summary>
        pfResourceEnterpriseOutlineCode6 = 205521492,
        /// <summary>ENTERPRISEOUTLINECODE7</summary>
        pfResourceEnterpriseOutlineCode7 = 205521494,
        /// <summary>ENTERPRISEOUTLINECODE8</summary>
        pfResourceEnterpriseOutlineCode8 = 205521496,
        /// <summary>ENTERPRISEOUTLINECODE9</summary>
        pfResourceEnterpriseOutlineCode9 = 205521498,
        /// <summary>ENTERPRISERBS</summary>
        pfResourceEnterpriseRBS = 205521540,
        /// <summary>ENTERPRISEREQUIREDVALUES</summary>
        pfResourceEnterpriseRequiredValues = 205521584,
        /// <summary>ENTERPRISETEAMMEMBER</summary>
        pfResourceEnterpriseTeamMember = 205521591,
        /// <summary>ENTERPRISETEXT1</summary>
        pfResourceEnterpriseText1 = 205521542,
        /// <summary>ENTERPRISETEXT10</summary>
        pfResourceEnterpriseText10 = 205521551,
        /// <summary>ENTERPRISETEXT11</summary>
        pfResourceEnterpriseText11 = 205521552,
        /// <summary>ENTERPRISETEXT12</summary>
        pfResourceEnterpriseText12 = 205521553,
        /// <summary>ENTERPRISETEXT13</summary>
        pfResourceEnterpriseText13 = 205521554,
        /// <summary>ENTERPRISETEXT14</summary>
        pfResourceEnterpriseText14 = 205521555,
        /// <summary>ENTERPRISETEXT15</summary>
        pfResourceEnterpriseText15 = 205521556,
        /// <summary>ENTERPRISETEXT16</summary>
        pfResourceEnterpriseText16 = 205521557,
        /// <summary>ENTERPRISETEXT17</summary>
        pfResourceEnterpriseText17 = 205521558,
        /// <summary>ENTERPRISETEXT18</summary>
        pfResourceEnterpriseText18 = 205521559,
        /// <summary>ENTERPRISETEXT19</summary>
        pfResourceEnterpriseText19 = 205521560,
        /// <summary>ENTERPRISETEXT2</summary>
        pfResourceEnterpriseText2 = 205521543,
        /// <summary>ENTERPRISETEXT20</summary>
        pfResourceEnterpriseText20 = 205521561,
        /// <summary>ENTERPRISETEXT21</summary>
        pfResourceEnterpriseText21 = 205521562,
        /// <summary>ENTERPRISETEXT22</summary>
        pfResourceEnterpriseText22 = 205521563,
        /// <summary>ENTERPRISETEXT23</summary>
        pfResourceEnterpriseText23 = 205521564,
        /// <summary>ENTERPRISETEXT24</summary>
        pfResourceEnterpriseText24 = 205521565,
        /// <summary>ENTERPRISETEXT25</summary>
        pfResourceEnterpriseText25 = 205521566,
        /// <summary>ENTERPRISETEXT26</summary>
        pfResourceEnterpriseText26 = 205521567,
        /// <summary>ENTERPRISETEXT27</summary>
        pfResourceEnterpriseText27 = 205521568,
        /// <summary>ENTERPRISETEXT28</summary>
        pfResourceEnterpriseText28 = 205521569,
        /// <summary>ENTERPRISETEXT29</summary>
        pfResourceEnterpriseText29 = 205521570,
        /// <summary>ENTERPRISETEXT3</summary>
        pfResourceEnterpriseText3 = 205521544,
        /// <summary>ENTERPRISETEXT30</summary>
        pfResourceEnterpriseText30 = 205521571,
        /// <summary>ENTERPRISETEXT31</summary>
        pfResourceEnterpriseText31 = 205521572,
        /// <summary>ENTERPRISETEXT32</summary>
        pfResourceEnterpriseText32 = 205521573,
        /// <summary>ENTERPRISETEXT33</summary>
        pfResourceEnterpriseText33 = 205521574,
        /// <summary>ENTERPRISETEXT34</summary>
        pfResourceEnterpriseText34 = 205521575,
        /// <summary>ENTERPRISETEXT35</summary>
        pfResourceEnterpriseText35 = 205521576,
        /// <summary>ENTERPRISETEXT36</summary>
        pfResourceEnterpriseText36 = 205521577,
        /// <summary>ENTERPRISETEXT37</summary>
        pfResourceEnterpriseText37 = 205521578,
        /// <summary>ENTERPRISETEXT38</summary>
        pfResourceEnterpriseText38 = 205521579,
        /// <summary>ENTERPRISETEXT39</summary>
        pfResourceEnterpriseText39 = 205521580,
        /// <summary>ENTERPRISETEXT4</summary>
        pfResourceEnterpriseText4 = 205521545,
        /// <summary>ENTERPRISETEXT40</summary>
        pfResourceEnterpriseText40 = 205521581,
        /// <summary>ENTERPRISETEXT5</summary>
        pfResourceEnterpriseText5 = 205521546,
        /// <summary>ENTERPRISETEXT6</summary>
        pfResourceEnterpriseText6 = 205521547,
        /// <summary>ENTERPRISETEXT7</summary>
        pfResourceEnterpriseText7 = 205521548,
        /// <summary>ENTERPRISETEXT8</summary>
        pfResourceEnterpriseText8 = 205521549,
        /// <summary>ENTERPRISETEXT9</summary>
        pfResourceEnterpriseText9 = 205521550,
        /// <summary>ENTERPRISEUNIQUEID</summary>
        pfResourceEnterpriseUniqueID = 205521339,
        /// <summary>FINISH</summary>
        pfResourceFinish = 205521158,
        /// <summary>FINISH1</summary>
        pfResourceFinish1 = 205521003,
        /// <summary>FINISH10</summary>
        pfResourceFinish10 = 205521090,
        /// <summary>FINISH2</summary>
        pfResourceFinish2 = 205521004,
        /// <summary>FINISH3</summary>
        pfResourceFinish3 = 205521005,
        /// <summary>FINISH4</summary>
        pfResourceFinish4 = 205521006,
        /// <summary>FINISH5</summary>
        pfResourceFinish5 = 205521007,
        /// <summary>FINISH6</summary>
        pfResourceFinish6 = 205521086,
        /// <summary>FINISH7</summary>
        pfResourceFinish7 = 205521087,
        /// <summary>FINISH8</summary>
        pfResourceFinish8 = 205521088,
        /// <summary>FINISH9</summary>
        pfResourceFinish9 = 205521089,
        /// <summary>FLAG1</summary>
        pfResourceFlag1 = 205521023,
        /// <summary>FLAG10</summary>
        pfResourceFlag10 = 205521022,
        /// <summary>FLAG11</summary>
        pfResourceFlag11 = 205521091,
        /// <summary>FLAG12</summary>
        pfResourceFlag12 = 205521092,
        /// <summary>FLAG13</summary>
        pfResourceFlag13 = 205521093,
        /// <summary>FLAG14</summary>
        pfResourceFlag14 = 205521094,
        /// <summary>FLAG15</summary>
        pfResourceFlag15 = 205521095,
        /// <summary>FLAG16</summary>
        pfResourceFlag16 = 205521096,
        /// <summary>FLAG17</summary>
        pfResourceFlag17 = 205521097,
        /// <summary>FLAG18</summary>
        pfResourceFlag18 = 205521098,
        /// <summary>FLAG19</summary>
        pfResourceFlag19 = 205521099,
        /// <summary>FLAG2</summary>
        pfResourceFlag2 = 205521024,
        /// <summary>FLAG20</summary>
        pfResourceFlag20 = 205521100,
        /// <summary>FLAG3</summary>
        pfResourceFlag3 = 205521025,
        /// <summary>FLAG4</summary>
        pfResourceFlag4 = 205521026,
        /// <summary>FLAG5</summary>
        pfResourceFlag5 = 205521027,
        /// <summary>FLAG6</summary>
        pfResourceFlag6 = 205521028,
        /// <summary>FLAG7</summary>
        pfResourceFlag7 = 205521029,
        /// <summary>FLAG8</summary>
        pfResourceFlag8 = 205521030,
        /// <summary>FLAG9</summary>
        pfResourceFlag9 = 205521031,
        /// <summary>GROUP</summary>
        pfResourceGroup = 205520899,
        /// <summary>GROUPBYSUMMARY</summary>
        pfResourceGroupbySummary = 205521202,
        /// <summary>HYPERLINK</summary>
        pfResourceHyperlink = 205521034,
        /// <summary>HYPERLINKADDRESS</summary>
        pfResourceHyperlinkAddress = 205521035,
        /// <summary>HYPERLINKHREF</summary>
        pfResourceHyperlinkHref = 205521037,
        /// <summary>HYPERLINKSCREENTIP</summary>
        pfResourceHyperlinkScreenTip = 205521208,
        /// <summary>HYPERLINKSUBADDRESS</summary>
        pfResourceHyperlinkSubAddress = 205521036,
        /// <summary>ID</summary>
        pfResourceID = 205520896,
        /// <summary>INDEX</summary>
        pfResourceIndex = 205521149,
        /// <summary>INDICATORS</summary>
        pfResourceIndicators = 205520982,
        /// <summary>INITIALS</summary>
        pfResourceInitials = 205520898,
        /// <summary>ISASSIGNMENT</summary>
        pfResourceIsAssignment = 205521040,
        /// <summary>LEVELINGDELAY</summary>
        pfResourceLevelingDelay = 205521159,
        /// <summary>LINKEDFIELDS</summary>
        pfResourceLinkedFields = 205520930,
        /// <summary>MATERIALLABEL</summary>
        pfResourceMaterialLabel = 205521195,
        /// <summary>MAXUNITS</summary>
        pfResourceMaxUnits = 205520900,
        /// <summary>NAME</summary>
        pfResourceName = 205520897,
        /// <summary>NOTES</summary>
        pfResourceNotes = 205520916,
        /// <summary>NUMBER1</summary>
        pfResourceNumber1 = 205521008,
        /// <summary>NUMBER10</summary>
        pfResourceNumber10 = 205521105,
        /// <summary>NUMBER11</summary>
        pfResourceNumber11 = 205521106,
        /// <summary>NUMBER12</summary>
        pfResourceNumber12 = 205521107,
        /// <summary>NUMBER13</summary>
        pfResourceNumber13 = 205521108,
        /// <summary>NUMBER14</summary>
        pfResourceNumber14 = 205521109,
        /// <summary>NUMBER15</summary>
        pfResourceNumber15 = 205521110,
        /// <summary>NUMBER16</summary>
        pfResourceNumber16 = 205521111,
        /// <summary>NUMBER17</summary>
        pfResourceNumber17 = 205521112,
        /// <summary>NUMBER18</summary>
        pfResourceNumber18 = 205521113,
        /// <summary>NUMBER19</summary>
        pfResourceNumber19 = 205521114,
        /// <summary>NUMBER2</summary>
        pfResourceNumber2 = 205521009,
        /// <summary>NUMBER20</summary>
        pfResourceNumber20 = 205521115,
        /// <summary>NUMBER3</summary>
        pfResourceNumber3 = 205521010,
        /// <summary>NUMBER4</summary>
        pfResourceNumber4 = 205521011,
        /// <summary>NUMBER5</summary>
        pfResourceNumber5 = 205521012,
        /// <summary>NUMBER6</summary>
        pfResourceNumber6 = 205521101,
        /// <summary>NUMBER7</summary>
        pfResourceNumber7 = 205521102,
        /// <summary>NUMBER8</summary>
        pfResourceNumber8 = 205521103,
        /// <summary>NUMBER9</summary>
        pfResourceNumber9 = 205521104,
        /// <summary>OBJECTS</summary>
        pfResourceObjects = 205520929,
        /// <summary>OUTLINECODE1</summary>
        pfResourceOutlineCode1 = 205521174,
        /// <summary>OUTLINECODE10</summary>
        pfResourceOutlineCode10 = 205521192,
        /// <summary>OUTLINECODE2</summary>
        pfResourceOutlineCode2 = 205521176,
        /// <summary>OUTLINECODE3</summary>
        pfResourceOutlineCode3 = 205521178,
        /// <summary>OUTLINECODE4</summary>
        pfResourceOutlineCode4 = 205521180,
        /// <summary>OUTLINECODE5</summary>
        pfResourceOutlineCode5 = 205521182,
        /// <summary>OUTLINECODE6</summary>
        pfResourceOutlineCode6 = 205521184,
        /// <summary>OUTLINECODE7</summary>
        pfResourceOutlineCode7 = 205521186,
        /// <summary>OUTLINECODE8</summary>
        pfResourceOutlineCode8 = 205521188,
        /// <summary>OUTLINECODE9</summary>
        pfResourceOutlineCode9 = 205521190,
        /// <summary>OVERALLOCATED</summary>
        pfResourceOverallocated = 205520921,
        /// <summary>OVERTIMECOST</summary>
        pfResourceOvertimeCost = 205520943,
        /// <summary>OVERTIMERATE</summary>
        pfResourceOvertimeRate = 205520903,
        /// <summary>OVERTIMEWORK</summary>
        pfResourceOvertimeWork = 205520912,
        /// <summary>PEAKUNITS</summary>
        pfResourcePeakUnits = 205520922,
        /// <summary>PERCENTWORKCOMPLETE</summary>
        pfResourcePercentWorkComplete = 205520925,
        /// <summary>PHONETICS</summary>
        pfResourcePhonetics = 205521148,
        /// <summary>PROJECT</summary>
        pfResourceProject = 205521169,
        /// <summary>REGULARWORK</summary>
        pfResourceRegularWork = 205520934,
        /// <summary>REMAININGCOST</summary>
        pfResourceRemainingCost = 205520917,
        /// <summary>REMAININGOVERTIMECOST</summary>
        pfResourceRemainingOvertimeCost = 205520945,
        /// <summary>REMAININGOVERTIMEWORK</summary>
        pfResourceRemainingOvertimeWork = 205520936,
        /// <summary>REMAININGWORK</summary>
        pfResourceRemainingWork = 205520918,
        /// <summary>RESPONSEPENDING</summary>
        pfResourceResponsePending = 205521160,
        /// <summary>SHEETNOTES</summary>
        pfResourceSheetNotes = 205520924,
        /// <summary>STANDARDRATE</summary>
        pfResourceStandardRate = 205520902,
        /// <summary>START</summary>
        pfResourceStart = 205521161,
        /// <summary>START1</summary>
        pfResourceStart1 = 205520998,
        /// <summary>START10</summary>
        pfResourceStart10 = 205521120,
        /// <summary>START2</summary>
        pfResourceStart2 = 205520999,
        /// <summary>START3</summary>
        pfResourceStart3 = 205521000,
        /// <summary>START4</summary>
        pfResourceStart4 = 205521001,
        /// <summary>START5</summary>
        pfResourceStart5 = 205521002,
        /// <summary>START6</summary>
        pfResourceStart6 = 205521116,
        /// <summary>START7</summary>
        pfResourceStart7 = 205521117,
        /// <summary>START8</summary>
        pfResourceStart8 = 205521118,
        /// <summary>START9</summary>
        pfResourceStart9 = 205521119,
        /// <summary>SV</summary>
        pfResourceSV = 205520950,
        /// <summary>TASKSUMMARYNAME</summary>
        pfResourceTaskSummaryName = 205521055,
        /// <summary>TEAMSTATUSPENDING</summary>
        pfResourceTeamStatusPending = 205521162,
        /// <summary>TEXT1</summary>
        pfResourceText1 = 205520904,
        /// <summary>TEXT10</summary>
        pfResourceText10 = 205520997,
        /// <summary>TEXT11</summary>
        pfResourceText11 = 205521121,
        /// <summary>TEXT12</summary>
        pfResourceText12 = 205521122,
        /// <summary>TEXT13</summary>
        pfResourceText13 = 205521123,
        /// <summary>TEXT14</summary>
        pfResourceText14 = 205521124,
        /// <summary>TEXT15</summary>
        pfResourceText15 = 205521125,
        /// <summary>TEXT16</summary>
        pfResourceText16 = 205521126,
        /// <summary>TEXT17</summary>
        pfResourceText17 = 205521127,
        /// <summary>TEXT18</summary>
        pfResourceText18 = 205521128,
        /// <summary>TEXT19</summary>
        pfResourceText19 = 205521129,
        /// <summary>TEXT2</summary>
        pfResourceText2 = 205520905,
        /// <summary>TEXT20</summary>
        pfResourceText20 = 205521130,
        /// <summary>TEXT21</summary>
        pfResourceText21 = 205521131,
        /// <summary>TEXT22</summary>
        pfResourceText22 = 205521132,
        /// <summary>TEXT23</summary>
        pfResourceText23 = 205521133,
        /// <summary>TEXT24</summary>
        pfResourceText24 = 205521134,
        /// <summary>TEXT25</summary>
        pfResourceText25 = 205521135,
        /// <summary>TEXT26</summary>
        pfResourceText26 = 205521136,
        /// <summary>TEXT27</summary>
        pfResourceText27 = 205521137,
        /// <summary>TEXT28</summary>
        pfResourceText28 = 205521138,
        /// <summary>TEXT29</summary>
        pfResourceText29 = 205521139,
        /// <summary>TEXT3</summary>
        pfResourceText3 = 205520926,
        /// <summary>TEXT30</summary>
        pfResourceText30 = 205521140,
        /// <summary>TEXT4</summary>
        pfResourceText4 = 205520927,
        /// <summary>TEXT5</summary>
        pfResourceText5 = 205520928,
        /// <summary>TEXT6</summary>
        pfResourceText6 = 205520993,
        /// <summary>TEXT7</summary>
        pfResourceText7 = 205520994,
        /// <summary>TEXT8</summary>
        pfResourceText8 = 205520995,
        /// <summary>TEXT9</summary>
        pfResourceText9 = 205520996,
        /// <summary>TYPE</summary>
        pfResourceType = 205521196,
        /// <summary>UNIQUEID</summary>
        pfResourceUniqueID = 205520923,
        /// <summary>UPDATENEEDED</summary>
        pfResourceUpdateNeeded = 205521163,
        /// <summary>VAC</summary>
        pfResourceVAC = 205521197,
        /// <summary>WINDOWSUSERACCOUNT</summary>
        pfResourceWindowsUserAccount = 205521207,
        /// <summary>WORK</summary>
        pfResourceWork = 205520909,
        /// <summary>WORKCONTOUR</summary>
        pfResourceWorkContour = 205521060,
        /// <summary>WORKGROUP</summary>
        pfResourceWorkgroup = 205521168,
        /// <summary>WORKVARIANCE</summary>
        pfResourceWorkVariance = 205520919,
        /// <summary>ACTUALCOST</summary>
        pfTaskActualCost = 188743687,
        /// <summary>ACTUALDURATION</summary>
        pfTaskActualDuration = 188743708,
        /// <summary>ACTUALFINISH</summary>
        pfTaskActualFinish = 188743722,
        /// <summary>ACTUALOVERTIMECOST</summary>
        pfTaskActualOvertimeCost = 188743849,
        /// <summary>ACTUALOVERTIMEWORK</summary>
        pfTaskActualOvertimeWork = 188743844,
        /// <summary>ACTUALOVERTIMEWORKPROTECTED</summary>
        pfTaskActualOvertimeWorkProtected = 188744820,
        /// <summary>ACTUALSTART</summary>
        pfTaskActualStart = 188743721,
        /// <summary>ACTUALWORK</summary>
        pfTaskActualWork = 188743682,
        /// <summary>ACTUALWORKPROTECTED</summary>
        pfTaskActualWorkProtected = 188744819,
        /// <summary>ACWP</summary>
        pfTaskACWP = 188743800,
        /// <summary>ASSIGNMENTDELAY</summary>
        pfTaskAssignmentDelay = 188744046,
        /// <summary>ASSIGNMENTUNITS</summary>
        pfTaskAssignmentUnits = 188744047,
        /// <summary>BASELINE10COST</summary>
        pfTaskBaseline10Cost = 188744270,
        /// <summary>BASELINE10DURATION</summary>
        pfTaskBaseline10Duration = 188744273,
        /// <summary>BASELINE10DURATIONESTIMATED</summary>
        pfTaskBaseline10DurationEstimated = 188744528,
        /// <summary>BASELINE10FINISH</summary>
        pfTaskBaseline10Finish = 188744269,
        /// <summary>BASELINE10START</summary>
        pfTaskBaseline10Start = 188744268,
        /// <summary>BASELINE10WORK</summary>
        pfTaskBaseline10Work = 188744271,
        /// <summary>BASELINE1COST</summary>
        pfTaskBaseline1Cost = 188744164,
        /// <summary>BASELINE1DURATION</summary>
        pfTaskBaseline1Duration = 188744167,
        /// <summary>BASELINE1DURATIONESTIMATED</summary>
        pfTaskBaseline1DurationEstimated = 188744519,
        /// <summary>BASELINE1FINISH</summary>
        pfTaskBaseline1Finish = 188744163,
        /// <summary>BASELINE1START</summary>
        pfTaskBaseline1Start = 188744162,
        /// <summary>BASELINE1WORK</summary>
        pfTaskBaseline1Work = 188744165,
        /// <summary>BASELINE2COST</summary>
        pfTaskBaseline2Cost = 188744175,
        /// <summary>BASELINE2DURATION</summary>
        pfTaskBaseline2Duration = 188744178,
        /// <summary>BASELINE2DURATIONESTIMATED</summary>
        pfTaskBaseline2DurationEstimated = 188744520,
        /// <summary>BASELINE2FINISH</summary>
        pfTaskBaseline2Finish = 188744174,
        /// <summary>BASELINE2START</summary>
        pfTaskBaseline2Start = 188744173,
        /// <summary>BASELINE2WORK</summary>
        pfTaskBaseline2Work = 188744176,
        /// <summary>BASELINE3COST</summary>
        pfTaskBaseline3Cost = 188744186,
        /// <summary>BASELINE3DURATION</summary>
        pfTaskBaseline3Duration = 188744189,
        /// <summary>BASELINE3DURATIONESTIMATED</summary>
        pfTaskBaseline3DurationEstimated = 188744521,
        /// <summary>BASELINE3FINISH</summary>
        pfTaskBaseline3Finish = 188744185,
        /// <summary>BASELINE3START</summary>
        pfTaskBaseline3Start = 188744184,
        /// <summary>BASELINE3WORK</summary>
        pfTaskBaseline3Work = 188744187,
        /// <summary>BASELINE4COST</summary>
        pfTaskBaseline4Cost = 188744197,
        /// <summary>BASELINE4DURATION</summary>
        pfTaskBaseline4Duration = 188744200,
        /// <summary>BASELINE4DURATIONESTIMATED</summary>
        pfTaskBaseline4DurationEstimated = 188744522,
        /// <summary>BASELINE4FINISH</summary>
        pfTaskBaseline4Finish = 188744196,
        /// <summary>BASELINE4START</summary>
        pfTaskBaseline4Start = 188744195,
        /// <summary>BASELINE4WORK</summary>
        pfTaskBaseline4Work = 188744198,
        /// <summary>BASELINE5COST</summary>
        pfTaskBaseline5Cost = 188744208,
        /// <summary>BASELINE5DURATION</summary>
        pfTaskBaseline5Duration = 188744211,
        /// <summary>BASELINE5DURATIONESTIMATED</summary>
        pfTaskBaseline5DurationEstimated = 188744523,
        /// <summary>BASELINE5FINISH</summary>
        pfTaskBaseline5Finish = 188744207,
        /// <summary>BASELINE5START</summary>
        pfTaskBaseline5Start = 188744206,
        /// <summary>BASELINE5WORK</summary>
        pfTaskBaseline5Work = 188744209,
        /// <summary>BASELINE6COST</summary>
        pfTaskBaseline6Cost = 188744226,
        /// <summary>BASELINE6DURATION</summary>
        pfTaskBaseline6Duration = 188744229,
        /// <summary>BASELINE6DURATIONESTIMATED</summary>
        pfTaskBaseline6DurationEstimated = 188744524,
        /// <summary>BASELINE6FINISH</summary>
        pfTaskBaseline6Finish = 188744225,
        /// <summary>BASELINE6START</summary>
        pfTaskBaseline6Start = 188744224,
        /// <summary>BASELINE6WORK</summary>
        pfTaskBaseline6Work = 188744227,
        /// <summary>BASELINE7COST</summary>
        pfTaskBaseline7Cost = 188744237,
        /// <summary>BASELINE7DURATION</summary>
        pfTaskBaseline7Duration = 188744240,
        /// <summary>BASELINE7DURATIONESTIMATED</summary>
        pfTaskBaseline7DurationEstimated = 188744525,
        /// <summary>BASELINE7FINISH</summary>
        pfTaskBaseline7Finish = 188744236,
        /// <summary>BASELINE7START</summary>
        pfTaskBaseline7Start = 188744235,
        /// <summary>BASELINE7WORK</summary>
        pfTaskBaseline7Work = 188744238,
        /// <summary>BASELINE8COST</summary>
        pfTaskBaseline8Cost = 188744248,
        /// <summary>BASELINE8DURATION</summary>
        pfTaskBaseline8Duration = 188744251,
        /// <summary>BASELINE8DURATIONESTIMATED</summary>
        pfTaskBaseline8DurationEstimated = 188744526,
        /// <summary>BASELINE8FINISH</summary>
        pfTaskBaseline8Finish = 188744247,
        /// <summary>BASELINE8START</summary>
        pfTaskBaseline8Start = 188744246,
        /// <summary>BASELINE8WORK</summary>
        pfTaskBaseline8Work = 188744249,
        /// <summary>BASELINE9COST</summary>
        pfTaskBaseline9Cost = 188744259,
        /// <summary>BASELINE9DURATION</summary>
        pfTaskBaseline9Duration = 188744262,
        /// <summary>BASELINE9DURATIONESTIMATED</summary>
        pfTaskBaseline9DurationEstimated = 188744527,
        /// <summary>BASELINE9FINISH</summary>
        pfTaskBaseline9Finish = 188744258,
        /// <summary>BASELINE9START</summary>
        pfTaskBaseline9Start = 188744257,
        /// <summary>BASELINE9WORK</summary>
        pfTaskBaseline9Work = 188744260,
        /// <summary>BASELINECOST</summary>
        pfTaskBaselineCost = 188743686,
        /// <summary>BASELINEDURATION</summary>
        pfTaskBaselineDuration = 188743707,
        /// <summary>BASELINEDURATIONESTIMATED</summary>
        pfTaskBaselineDurationEstimated = 188744093,
        /// <summary>BASELINEFINISH</summary>
        pfTaskBaselineFinish = 188743724,
        /// <summary>BASELINESTART</summary>
        pfTaskBaselineStart = 188743723,
        /// <summary>BASELINEWORK</summary>
        pfTaskBaselineWork = 188743681,
        /// <summary>BCWP</summary>
        pfTaskBCWP = 188743691,
        /// <summary>BCWS</summary>
        pfTaskBCWS = 188743692,
        /// <summary>CALENDAR</summary>
        pfTaskCalendar = 188744082,
        /// <summary>CONFIRMED</summary>
        pfTaskConfirmed = 188743790,
        /// <summary>CONSTRAINTDATE</summary>
        pfTaskConstraintDate = 188743698,
        /// <summary>CONSTRAINTTYPE</summary>
        pfTaskConstraintType = 188743697,
        /// <summary>CONTACT</summary>
        pfTaskContact = 188743792,
        /// <summary>COST</summary>
        pfTaskCost = 188743685,
        /// <summary>COST1</summary>
        pfTaskCost1 = 188743786,
        /// <summary>COST10</summary>
        pfTaskCost10 = 188743944,
        /// <summary>COST2</summary>
        pfTaskCost2 = 188743787,
        /// <summary>COST3</summary>
        pfTaskCost3 = 188743788,
        /// <summary>COST4</summary>
        pfTaskCost4 = 188743938,
        /// <summary>COST5</summary>
        pfTaskCost5 = 188743939,
        /// <summary>COST6</summary>
        pfTaskCost6 = 188743940,
        /// <summary>COST7</summary>
        pfTaskCost7 = 188743941,
        /// <summary>COST8</summary>
        pfTaskCost8 = 188743942,
        /// <summary>COST9</summary>
        pfTaskCost9 = 188743943,
        /// <summary>COSTRATETABLE</summary>
        pfTaskCostRateTable = 188744048,
        /// <summary>COSTVARIANCE</summary>
        pfTaskCostVariance = 188743689,
        /// <summary>CPI</summary>
        pfTaskCPI = 188744217,
        /// <summary>CREATED</summary>
        pfTaskCreated = 188743773,
        /// <summary>CRITICAL</summary>
        pfTaskCritical = 188743699,
        /// <summary>CV</summary>
        pfTaskCV = 188743763,
        /// <summary>CVPERCENT</summary>
        pfTaskCVPercent = 188744219,
        /// <summary>DATE1</summary>
        pfTaskDate1 = 188743945,
        /// <summary>DATE10</summary>
        pfTaskDate10 = 188743954,
        /// <summary>DATE2</summary>
        pfTaskDate2 = 188743946,
        /// <summary>DATE3</summary>
        pfTaskDate3 = 188743947,
        /// <summary>DATE4</summary>
        pfTaskDate4 = 188743948,
        /// <summary>DATE5</summary>
        pfTaskDate5 = 188743949,
        /// <summary>DATE6</summary>
        pfTaskDate6 = 188743950,
        /// <summary>DATE7</summary>
        pfTaskDate7 = 188743951,
        /// <summary>DATE8</summary>
        pfTaskDate8 = 188743952,
        /// <summary>DATE9</summary>
        pfTaskDate9 = 188743953,
        /// <summary>DEADLINE</summary>
        pfTaskDeadline = 188744117,
        /// <summary>DELAY</summary>
        pfTaskDelay = 188743700,
        /// <summary>DEMANDEDREQUESTED</summary>
        pfTaskDemandedRequested = 188744800,
        /// <summary>DURATION</summary>
        pfTaskDuration = 188743709,
        /// <summary>DURATION1</summary>
        pfTaskDuration1 = 188743783,
        /// <summary>DURATION10</summary>
        pfTaskDuration10 = 188743961,
        /// <summary>DURATION10ESTIMATED</summary>
        pfTaskDuration10Estimated = 188744092,
        /// <summary>DURATION1ESTIMATED</summary>
        pfTaskDuration1Estimated = 188744083,
        /// <summary>DURATION2</summary>
        pfTaskDuration2 = 188743784,
        /// <summary>DURATION2ESTIMATED</summary>
        pfTaskDuration2Estimated = 188744084,
        /// <summary>DURATION3</summary>
        pfTaskDuration3 = 188743785,
        /// <summary>DURATION3ESTIMATED</summary>
        pfTaskDuration3Estimated = 188744085,
        /// <summary>DURATION4</summary>
        pfTaskDuration4 = 188743955,
        /// <summary>DURATION4ESTIMATED</summary>
        pfTaskDuration4Estimated = 188744086,
        /// <summary>DURATION5</summary>
        pfTaskDuration5 = 188743956,
        /// <summary>DURATION5ESTIMATED</summary>
        pfTaskDuration5Estimated = 188744087,
        /// <summary>DURATION6</summary>
        pfTaskDuration6 = 188743957,
        /// <summary>DURATION6ESTIMATED</summary>
        pfTaskDuration6Estimated = 188744088,
        /// <summary>DURATION7</summary>
        pfTaskDuration7 = 188743958,
        /// <summary>DURATION7ESTIMATED</summary>
        pfTaskDuration7Estimated = 188744089,
        /// <summary>DURATION8</summary>
        pfTaskDuration8 = 188743959,
        /// <summary>DURATION8ESTIMATED</summary>
        pfTaskDuration8Estimated = 188744090,
        /// <summary>DURATION9</summary>
        pfTaskDuration9 = 188743960,
        /// <summary>DURATION9ESTIMATED</summary>
        pfTaskDuration9Estimated = 188744091,
        /// <summary>DURATIONVARIANCE</summary>
        pfTaskDurationVariance = 188743710,
        /// <summary>EAC</summary>
        pfTaskEAC = 188744221,
        /// <summary>EARLYFINISH</summary>
        pfTaskEarlyFinish = 188743718,
        /// <summary>EARLYSTART</summary>
        pfTaskEarlyStart = 188743717,
        /// <summary>EARNEDVALUEMETHOD</summary>
        pfTaskEarnedValueMethod = 188744802,
        /// <summary>EFFORTDRIVEN</summary>
        pfTaskEffortDriven = 188743812,
        /// <summary>ENTERPRISECOST1</summary>
        pfTaskEnterpriseCost1 = 188744279,
        /// <summary>ENTERPRISECOST10</summary>
        pfTaskEnterpriseCost10 = 188744288,
        /// <summary>ENTERPRISECOST2</summary>
        pfTaskEnterpriseCost2 = 188744280,
        /// <summary>ENTERPRISECOST3</summary>
        pfTaskEnterpriseCost3 = 188744281,
        /// <summary>ENTERPRISECOST4</summary>
        pfTaskEnterpriseCost4 = 188744282,
        /// <summary>ENTERPRISECOST5</summary>
        pfTaskEnterpriseCost5 = 188744283,
        /// <summary>ENTERPRISECOST6</summary>
        pfTaskEnterpriseCost6 = 188744284,
        /// <summary>ENTERPRISECOST7</summary>
        pfTaskEnterpriseCost7 = 188744285,
        /// <summary>ENTERPRISECOST8</summary>
        pfTaskEnterpriseCost8 = 188744286,
        /// <summary>ENTERPRISECOST9</summary>
        pfTaskEnterpriseCost9 = 188744287,
        /// <summary>ENTERPRISEDATE1</summary>
        pfTaskEnterpriseDate1 = 188744289,
        /// <summary>ENTERPRISEDATE10</summary>
        pfTaskEnterpriseDate10 = 188744298,
        /// <summary>ENTERPRISEDATE11</summary>
        pfTaskEnterpriseDate11 = 188744299,
        /// <summary>ENTERPRISEDATE12</summary>
        pfTaskEnterpriseDate12 = 188744300,
        /// <summary>ENTERPRISEDATE13</summary>
        pfTaskEnterpriseDate13 = 188744301,
        /// <summary>ENTERPRISEDATE14</summary>
        pfTaskEnterpriseDate14 = 188744302,
        /// <summary>ENTERPRISEDATE15</summary>
        pfTaskEnterpriseDate15 = 188744303,
        /// <summary>ENTERPRISEDATE16</summary>
        pfTaskEnterpriseDate16 = 188744304,
        /// <summary>ENTERPRISEDATE17</summary>
        pfTaskEnterpriseDate17 = 188744305,
        /// <summary>ENTERPRISEDATE18</summary>
        pfTaskEnterpriseDate18 = 188744306,
        /// <summary>ENTERPRISEDATE19</summary>
        pfTaskEnterpriseDate19 = 188744307,
        /// <summary>ENTERPRISEDATE2</summary>
        pfTaskEnterpriseDate2 = 188744290,
        /// <summary>ENTERPRISEDATE20</summary>
        pfTaskEnterpriseDate20 = 188744308,
        /// <summary>ENTERPRISEDATE21</summary>
        pfTaskEnterpriseDate21 = 188744309,
        /// <summary>ENTERPRISEDATE22</summary>
        pfTaskEnterpriseDate22 = 188744310,
        /// <summary>ENTERPRISEDATE23</summary>
        pfTaskEnterpriseDate23 = 188744311,
        /// <summary>ENTERPRISEDATE24</summary>
        pfTaskEnterpriseDate24 = 188744312,
        /// <summary>ENTERPRISEDATE25</summary>
        pfTaskEnterpriseDate25 = 188744313,
        /// <summary>ENTERPRISEDATE26</summary>
        pfTaskEnterpriseDate26 = 188744314,
        /// <summary>ENTERPRISEDATE27</summary>
        pfTaskEnterpriseDate27 = 188744315,
        /// <summary>ENTERPRISEDATE28</summary>
        pfTaskEnterpriseDate28 = 188744316,
        /// <summary>ENTERPRISEDATE29</summary>
        pfTaskEnterpriseDate29 = 188744317,
        /// <summary>ENTERPRISEDATE3</summary>
        pfTaskEnterpriseDate3 = 188744291,
        /// <summary>ENTERPRISEDATE30</summary>
        pfTaskEnterpriseDate30 = 188744318,
        /// <summary>ENTERPRISEDATE4</summary>
        pfTaskEnterpriseDate4 = 188744292,
        /// <summary>ENTERPRISEDATE5</summary>
        pfTaskEnterpriseDate5 = 188744293,
        /// <summary>ENTERPRISEDATE6</summary>
        pfTaskEnterpriseDate6 = 188744294,
        /// <summary>ENTERPRISEDATE7</summary>
        pfTaskEnterpriseDate7 = 188744295,
        /// <summary>ENTERPRISEDATE8</summary>
        pfTaskEnterpriseDate8 = 188744296,
        /// <summary>ENTERPRISEDATE9</summary>
        pfTaskEnterpriseDate9 = 188744297,
        /// <summary>ENTERPRISEDURATION1</summary>
        pfTaskEnterpriseDuration1 = 188744319,
        /// <summary>ENTERPRISEDURATION10</summary>
        pfTaskEnterpriseDuration10 = 188744328,
        /// <summary>ENTERPRISEDURATION2</summary>
        pfTaskEnterpriseDuration2 = 188744320,
        /// <summary>ENTERPRISEDURATION3</summary>
        pfTaskEnterpriseDuration3 = 188744321,
        /// <summary>ENTERPRISEDURATION4</summary>
        pfTaskEnterpriseDuration4 = 188744322,
        /// <summary>ENTERPRISEDURATION5</summary>
        pfTaskEnterpriseDuration5 = 188744323,
        /// <summary>ENTERPRISEDURATION6</summary>
        pfTaskEnterpriseDuration6 = 188744324,
        /// <summary>ENTERPRISEDURATION7</summary>
        pfTaskEnterpriseDuration7 = 188744325,
        /// <summary>ENTERPRISEDURATION8</summary>
        pfTaskEnterpriseDuration8 = 188744326,
        /// <summary>ENTERPRISEDURATION9</summary>
        pfTaskEnterpriseDuration9 = 188744327,
        /// <summary>ENTERPRISEFLAG1</summary>
        pfTaskEnterpriseFlag1 = 188744339,
        /// <summary>ENTERPRISEFLAG10</summary>
        pfTaskEnterpriseFlag10 = 188744348,
        /// <summary>ENTERPRISEFLAG11</summary>
        pfTaskEnterpriseFlag11 = 188744349,
        /// <summary>ENTERPRISEFLAG12</summary>
        pfTaskEnterpriseFlag12 = 188744350,
        /// <summary>ENTERPRISEFLAG13</summary>
        pfTaskEnterpriseFlag13 = 188744351,
        /// <summary>ENTERPRISEFLAG14</summary>
        pfTaskEnterpriseFlag14 = 188744352,
        /// <summary>ENTERPRISEFLAG15</summary>
        pfTaskEnterpriseFlag15 = 188744353,
        /// <summary>ENTERPRISEFLAG16</summary>
        pfTaskEnterpriseFlag16 = 188744354,
        /// <summary>ENTERPRISEFLAG17</summary>
        pfTaskEnterpriseFlag17 = 188744355,
        /// <summary>ENTERPRISEFLAG18</summary>
        pfTaskEnterpriseFlag18 = 188744356,
        /// <summary>ENTERPRISEFLAG19</summary>
        pfTaskEnterpriseFlag19 = 188744357,
        /// <summary>ENTERPRISEFLAG2</summary>
        pfTaskEnterpriseFlag2 = 188744340,
        /// <summary>ENTERPRISEFLAG20</summary>
        pfTaskEnterpriseFlag20 = 188744358,
        /// <summary>ENTERPRISEFLAG3</summary>
        pfTaskEnterpriseFlag3 = 188744341,
        /// <summary>ENTERPRISEFLAG4</summary>
        pfTaskEnterpriseFlag4 = 188744342,
        /// <summary>ENTERPRISEFLAG5</summary>
        pfTaskEnterpriseFlag5 = 188744343,
        /// <summary>ENTERPRISEFLAG6</summary>
        pfTaskEnterpriseFlag6 = 188744344,
        /// <summary>ENTERPRISEFLAG7</summary>
        pfTaskEnterpriseFlag7 = 188744345,
        /// <summary>ENTERPRISEFLAG8</summary>
        pfTaskEnterpriseFlag8 = 188744346,
        /// <summary>ENTERPRISEFLAG9</summary>
        pfTaskEnterpriseFlag9 = 188744347,
        /// <summary>ENTERPRISENUMBER1</summary>
        pfTaskEnterpriseNumber1 = 188744379,
        /// <summary>ENTERPRISENUMBER10</summary>
        pfTaskEnterpriseNumber10 = 188744388,
        /// <summary>ENTERPRISENUMBER11</summary>
        pfTaskEnterpriseNumber11 = 188744389,
        /// <summary>ENTERPRISENUMBER12</summary>
        pfTaskEnterpriseNumber12 = 188744390,
        /// <summary>ENTERPRISENUMBER13</summary>
        pfTaskEnterpriseNumber13 = 188744391,
        /// <summary>ENTERPRISENUMBER14</summary>
        pfTaskEnterpriseNumber14 = 188744392,
        /// <summary>ENTERPRISENUMBER15</summary>
        pfTaskEnterpriseNumber15 = 188744393,
        /// <summary>ENTERPRISENUMBER16</summary>
        pfTaskEnterpriseNumber16 = 188744394,
        /// <summary>ENTERPRISENUMBER17</summary>
        pfTaskEnterpriseNumber17 = 188744395,
        /// <summary>ENTERPRISENUMBER18</summary>
        pfTaskEnterpriseNumber18 = 188744396,
        /// <summary>ENTERPRISENUMBER19</summary>
        pfTaskEnterpriseNumber19 = 188744397,
        /// <summary>ENTERPRISENUMBER2</summary>
        pfTaskEnterpriseNumber2 = 188744380,
        /// <summary>ENTERPRISENUMBER20</summary>
        pfTaskEnterpriseNumber20 = 188744398,
        /// <summary>ENTERPRISENUMBER21</summary>
        pfTaskEnterpriseNumber21 = 188744399,
        /// <summary>ENTERPRISENUMBER22</summary>
        pfTaskEnterpriseNumber22 = 188744400,
        /// <summary>ENTERPRISENUMBER23</summary>
        pfTaskEnterpriseNumber23 = 188744401,
        /// <summary>ENTERPRISENUMBER24</summary>
        pfTaskEnterpriseNumber24 = 188744402,
        /// <summary>ENTERPRISENUMBER25</summary>
        pfTaskEnterpriseNumber25 = 188744403,
        /// <summary>ENTERPRISENUMBER26</summary>
        pfTaskEnterpriseNumber26 = 188744404,
        /// <summary>ENTERPRISENUMBER27</summary>
        pfTaskEnterpriseNumber27 = 188744405,
        /// <summary>ENTERPRISENUMBER28</summary>
        pfTaskEnterpriseNumber28 = 188744406,
        /// <summary>ENTERPRISENUMBER29</summary>
        pfTaskEnterpriseNumber29 = 188744407,
        /// <summary>ENTERPRISENUMBER3</summary>
        pfTaskEnterpriseNumber3 = 188744381,
        /// <summary>ENTERPRISENUMBER30</summary>
        pfTaskEnterpriseNumber30 = 188744408,
        /// <summary>ENTERPRISENUMBER31</summary>
        pfTaskEnterpriseNumber31 = 188744409,
        /// <summary>ENTERPRISENUMBER32</summary>
        pfTaskEnterpriseNumber32 = 188744410,
        /// <summary>ENTERPRISENUMBER33</summary>
        pfTaskEnterpriseNumber33 = 188744411,
        /// <summary>ENTERPRISENUMBER34</summary>
        pfTaskEnterpriseNumber34 = 188744412,
        /// <summary>ENTERPRISENUMBER35</summary>
        pfTaskEnterpriseNumber35 = 188744413,
        /// <summary>ENTERPRISENUMBER36</summary>
        pfTaskEnterpriseNumber36 = 188744414,
        /// <summary>ENTERPRISENUMBER37</summary>
        pfTaskEnterpriseNumber37 = 188744415,
        /// <summary>ENTERPRISENUMBER38</summary>
        pfTaskEnterpriseNumber38 = 188744416,
        /// <summary>ENTERPRISENUMBER39</summary>
        pfTaskEnterpriseNumber39 = 188744417,
        /// <summary>ENTERPRISENUMBER4</summary>
        pfTaskEnterpriseNumber4 = 188744382,
        /// <summary>ENTERPRISENUMBER40</summary>
        pfTaskEnterpriseNumber40 = 188744418,
        /// <summary>ENTERPRISENUMBER5</summary>
        pfTaskEnterpriseNumber5 = 188744383,
        /// <summary>ENTERPRISENUMBER6</summary>
        pfTaskEnterpriseNumber6 = 188744384,
        /// <summary>ENTERPRISENUMBER7</summary>
        pfTaskEnterpriseNumber7 = 188744385,
        /// <summary>ENTERPRISENUMBER8</summary>
        pfTaskEnterpriseNumber8 = 188744386,
        /// <summary>ENTERPRISENUMBER9</summary>
        pfTaskEnterpriseNumber9 = 188744387,
        /// <summary>ENTERPRISEOUTLINECODE1</summary>
        pfTaskEnterpriseOutlineCode1 = 188744419,
        /// <summary>ENTERPRISEOUTLINECODE10</summary>
        pfTaskEnterpriseOutlineCode10 = 188744437,
        /// <summary>ENTERPRISEOUTLINECODE11</summary>
        pfTaskEnterpriseOutlineCode11 = 188744439,
        /// <summary>ENTERPRISEOUTLINECODE12</summary>
        pfTaskEnterpriseOutlineCode12 = 188744441,
        /// <summary>ENTERPRISEOUTLINECODE13</summary>
        pfTaskEnterpriseOutlineCode13 = 188744443,
        /// <summary>ENTERPRISEOUTLINECODE14</summary>
        pfTaskEnterpriseOutlineCode14 = 188744445,
        /// <summary>ENTERPRISEOUTLINECODE15</summary>
        pfTaskEnterpriseOutlineCode15 = 188744447,
        /// <summary>ENTERPRISEOUTLINECODE16</summary>
        pfTaskEnterpriseOutlineCode16 = 188744449,
        /// <summary>ENTERPRISEOUTLINECODE17</summary>
        pfTaskEnterpriseOutlineCode17 = 188744451,
        /// <summary>ENTERPRISEOUTLINECODE18</summary>
        pfTaskEnterpriseOutlineCode18 = 188744453,
        /// <summary>ENTERPRISEOUTLINECODE19</summary>
        pfTaskEnterpriseOutlineCode19 = 188744455,
        /// <summary>ENTERPRISEOUTLINECODE2</summary>
        pfTaskEnterpriseOutlineCode2 = 188744421,
        /// <summary>ENTERPRISEOUTLINECODE20</summary>
        pfTaskEnterpriseOutlineCode20 = 188744457,
        /// <summary>ENTERPRISEOUTLINECODE21</summary>
        pfTaskEnterpriseOutlineCode21 = 188744459,
        /// <summary>ENTERPRISEOUTLINECODE22</summary>
        pfTaskEnterpriseOutlineCode22 = 188744461,
        /// <summary>ENTERPRISEOUTLINECODE23</summary>
        pfTaskEnterpriseOutlineCode23 = 188744463,
        /// <summary>ENTERPRISEOUTLINECODE24</summary>
        pfTaskEnterpriseOutlineCode24 = 188744465,
        /// <summary>ENTERPRISEOUTLINECODE25</summary>
        pfTaskEnterpriseOutlineCode25 = 188744467,
        /// <summary>ENTERPRISEOUTLINECODE26</summary>
        pfTaskEnterpriseOutlineCode26 = 188744469,
        /// <summary>ENTERPRISEOUTLINECODE27</summary>
        pfTaskEnterpriseOutlineCode27 = 188744471,
        /// <summary>ENTERPRISEOUTLINECODE28</summary>
        pfTaskEnterpriseOutlineCode28 = 188744473,
        /// <summary>ENTERPRISEOUTLINECODE29</summary>
        pfTaskEnterpriseOutlineCode29 = 188744475,
        /// <summary>ENTERPRISEOUTLINECODE3</summary>
        pfTaskEnterpriseOutlineCode3 = 188744423,
        /// <summary>ENTERPRISEOUTLINECODE30</summary>
        pfTaskEnterpriseOutlineCode30 = 188744477,
        /// <summary>ENTERPRISEOUTLINECODE4</summary>
        pfTaskEnterpriseOutlineCode4 = 188744425,
        /// <summary>ENTERPRISEOUTLINECODE5</summary>
        pfTaskEnterpriseOutlineCode5 = 188744427,
        /// <summary>ENTERPRISEOUTLINECODE6</summary>
        pfTaskEnterpriseOutlineCode6 = 188744429,
        /// <summary>ENTERPRISEOUTLINECODE7</summary>
        pfTaskEnterpriseOutlineCode7 = 188744431,
        /// <summary>ENTERPRISEOUTLINECODE8</summary>
        pfTaskEnterpriseOutlineCode8 = 188744433,
        /// <summary>ENTERPRISEOUTLINECODE9</summary>
        pfTaskEnterpriseOutlineCode9 = 188744435,
        /// <summary>ENTERPRISEPROJECTCOST1</summary>
        pfTaskEnterpriseProjectCost1 = 188744529,
        /// <summary>ENTERPRISEPROJECTCOST10</summary>
        pfTaskEnterpriseProjectCost10 = 188744538,
        /// <summary>ENTERPRISEPROJECTCOST2</summary>
        pfTaskEnterpriseProjectCost2 = 188744530,
        /// <summary>ENTERPRISEPROJECTCOST3</summary>
        pfTaskEnterpriseProjectCost3 = 188744531,
        /// <summary>ENTERPRISEPROJECTCOST4</summary>
        pfTaskEnterpriseProjectCost4 = 188744532,
        /// <summary>ENTERPRISEPROJECTCOST5</summary>
        pfTaskEnterpriseProjectCost5 = 188744533,
        /// <summary>ENTERPRISEPROJECTCOST6</summary>
        pfTaskEnterpriseProjectCost6 = 188744534,
        /// <summary>ENTERPRISEPROJECTCOST7</summary>
        pfTaskEnterpriseProjectCost7 = 188744535,
        /// <summary>ENTERPRISEPROJECTCOST8</summary>
        pfTaskEnterpriseProjectCost8 = 188744536,
        /// <summary>ENTERPRISEPROJECTCOST9</summary>
        pfTaskEnterpriseProjectCost9 = 188744537,
        /// <summary>ENTERPRISEPROJECTDATE1</summary>
        pfTaskEnterpriseProjectDate1 = 188744539,
        /// <summary>ENTERPRISEPROJECTDATE10</summary>
        pfTaskEnterpriseProjectDate10 = 188744548,
        /// <summary>ENTERPRISEPROJECTDATE11</summary>
        pfTaskEnterpriseProjectDate11 = 188744549,
        /// <summary>ENTERPRISEPROJECTDATE12</summary>
        pfTaskEnterpriseProjectDate12 = 188744550,
        /// <summary>ENTERPRISEPROJECTDATE13</summary>
        pfTaskEnterpriseProjectDate13 = 188744551,
        /// <summary>ENTERPRISEPROJECTDATE14</summary>
        pfTaskEnterpriseProjectDate14 = 188744552,
        /// <summary>ENTERPRISEPROJECTDATE15</summary>
        pfTaskEnterpriseProjectDate15 = 188744553,
        /// <summary>ENTERPRISEPROJECTDATE16</summary>
        pfTaskEnterpriseProjectDate16 = 188744554,
        /// <summary>ENTERPRISEPROJECTDATE17</summary>
        pfTaskEnterpriseProjectDate17 = 188744555,
        /// <summary>ENTERPRISEPROJECTDATE18</summary>
        pfTaskEnterpriseProjectDate18 = 188744556,
        /// <summary>ENTERPRISEPROJECTDATE19</summary>
        pfTaskEnterpriseProjectDate19 = 188744557,
        /// <summary>ENTERPRISEPROJECTDATE2</summary>
        pfTaskEnterpriseProjectDate2 = 188744540,
        /// <summary>ENTERPRISEPROJECTDATE20</summary>
        pfTaskEnterpriseProjectDate20 = 188744558,
        /// <summary>ENTERPRISEPROJECTDATE21</summary>
        pfTaskEnterpriseProjectDate21 = 188744559,
        /// <summary>ENTERPRISEPROJECTDATE22</summary>
        pfTaskEnterpriseProjectDate22 = 188744560,
        /// <summary>ENTERPRISEPROJECTDATE23</summary>
        pfTaskEnterpriseProjectDate23 = 188744561,
        /// <summary>ENTERPRISEPROJECTDATE24</summary>
        pfTaskEnterpriseProjectDate24 = 188744562,
        /// <summary>ENTERPRISEPROJECTDATE25</summary>
        pfTaskEnterpriseProjectDate25 = 188744563,
        /// <summary>ENTERPRISEPROJECTDATE26</summary>
        pfTaskEnterpriseProjectDate26 = 188744564,
        /// <summary>ENTERPRISEPROJECTDATE27</summary>
        pfTaskEnterpriseProjectDate27 = 188744565,
        /// <summary>ENTERPRISEPROJECTDATE28</summary>
        pfTaskEnterpriseProjectDate28 = 188744566,
        /// <summary>ENTERPRISEPROJECTDATE29</summary>
        pfTaskEnterpriseProjectDate29 = 188744567,
        /// <summary>ENTERPRISEPROJECTDATE3</summary>
        pfTaskEnterpriseProjectDate3 = 188744541,
        /// <summary>ENTERPRISEPROJECTDATE30</summary>
        pfTaskEnterpriseProjectDate30 = 188744568,
        /// <summary>ENTERPRISEPROJECTDATE4</summary>
        pfTaskEnterpriseProjectDate4 = 188744542,
        /// <summary>ENTERPRISEPROJECTDATE5</summary>
        pfTaskEnterpriseProjectDate5 = 188744543,
        /// <summary>ENTERPRISEPROJECTDATE6</summary>
        pfTaskEnterpriseProjectDate6 = 188744544,
        /// <summary>ENTERPRISEPROJECTDATE7</summary>
        pfTaskEnterpriseProjectDate7 = 188744545,
        /// <summary>ENTERPRISEPROJECTDATE8</summary>
        pfTaskEnterpriseProjectDate8 = 188744546,
        /// <summary>ENTERPRISEPROJECTDATE9</summary>
        pfTaskEnterpriseProjectDate9 = 188744547,
        /// <summary>ENTERPRISEPROJECTDURATION1</summary>
        pfTaskEnterpriseProjectDuration1 = 188744569,
        /// <summary>ENTERPRISEPROJECTDURATION10</summary>
        pfTaskEnterpriseProjectDuration10 = 188744578,
        /// <summary>ENTERPRISEPROJECTDURATION2</summary>
        pfTaskEnterpriseProjectDuration2 = 188744570,
        /// <summary>ENTERPRISEPROJECTDURATION3</summary>
        pfTaskEnterpriseProjectDuration3 = 188744571,
        /// <summary>ENTERPRISEPROJECTDURATION4</summary>
        pfTaskEnterpriseProjectDuration4 = 188744572,
        /// <summary>ENTERPRISEPROJECTDURATION5</summary>
        pfTaskEnterpriseProjectDuration5 = 188744573,
        /// <summary>ENTERPRISEPROJECTDURATION6</summary>
        pfTaskEnterpriseProjectDuration6 = 188744574,
        /// <summary>ENTERPRISEPROJECTDURATION7</summary>
        pfTaskEnterpriseProjectDuration7 = 188744575,
        /// <summary>ENTERPRISEPROJECTDURATION8</summary>
        pfTaskEnterpriseProjectDuration8 = 188744576,
        /// <summary>ENTERPRISEPROJECTDURATION9</summary>
        pfTaskEnterpriseProjectDuration9 = 188744577,
        /// <summary>ENTERPRISEPROJECTFLAG1</summary>
        pfTaskEnterpriseProjectFlag1 = 188744649,
        /// <summary>ENTERPRISEPROJECTFLAG10</summary>
        pfTaskEnterpriseProjectFlag10 = 188744658,
        /// <summary>ENTERPRISEPROJECTFLAG11</summary>
        pfTaskEnterpriseProjectFlag11 = 188744659,
        /// <summary>ENTERPRISEPROJECTFLAG12</summary>
        pfTaskEnterpriseProjectFlag12 = 188744660,
        /// <summary>ENTERPRISEPROJECTFLAG13</summary>
        pfTaskEnterpriseProjectFlag13 = 188744661,
        /// <summary>ENTERPRISEPROJECTFLAG14</summary>
        pfTaskEnterpriseProjectFlag14 = 188744662,
        /// <summary>ENTERPRISEPROJECTFLAG15</summary>
        pfTaskEnterpriseProjectFlag15 = 188744663,
        /// <summary>ENTERPRISEPROJECTFLAG16</summary>
        pfTaskEnterpriseProjectFlag16 = 188744664,
        /// <summary>ENTERPRISEPROJECTFLAG17</summary>
        pfTaskEnterpriseProjectFlag17 = 188744665,
        /// <summary>ENTERPRISEPROJECTFLAG18</summary>
        pfTaskEnterpriseProjectFlag18 = 188744666,
        /// <summary>ENTERPRISEPROJECTFLAG19</summary>
        pfTaskEnterpriseProjectFlag19 = 188744667,
        /// <summary>ENTERPRISEPROJECTFLAG2</summary>
        pfTaskEnterpriseProjectFlag2 = 188744650,
        /// <summary>ENTERPRISEPROJECTFLAG20</summary>
        pfTaskEnterpriseProjectFlag20 = 188744668,
        /// <summary>ENTERPRISEPROJECTFLAG3</summary>
        pfTaskEnterpriseProjectFlag3 = 188744651,
        /// <summary>ENTERPRISEPROJECTFLAG4</summary>
        pfTaskEnterpriseProjectFlag4 = 188744652,
        /// <summary>ENTERPRISEPROJECTFLAG5</summary>
        pfTaskEnterpriseProjectFlag5 = 188744653,
        /// <summary>ENTERPRISEPROJECTFLAG6</summary>
        pfTaskEnterpriseProjectFlag6 = 188744654,
        /// <summary>ENTERPRISEPROJECTFLAG7</summary>
        pfTaskEnterpriseProjectFlag7 = 188744655,
        /// <summary>ENTERPRISEPROJECTFLAG8</summary>
        pfTaskEnterpriseProjectFlag8 = 188744656,
        /// <summary>ENTERPRISEPROJECTFLAG9</summary>
        pfTaskEnterpriseProjectFlag9 = 188744657,
        /// <summary>ENTERPRISEPROJECTNUMBER1</summary>
        pfTaskEnterpriseProjectNumber1 = 188744689,
        /// <summary>ENTERPRISEPROJECTNUMBER10</summary>
        pfTaskEnterpriseProjectNumber10 = 188744698,
        /// <summary>ENTERPRISEPROJECTNUMBER11</summary>
        pfTaskEnterpriseProjectNumber11 = 188744699,
        /// <summary>ENTERPRISEPROJECTNUMBER12</summary>
        pfTaskEnterpriseProjectNumber12 = 188744700,
        /// <summary>ENTERPRISEPROJECTNUMBER13</summary>
        pfTaskEnterpriseProjectNumber13 = 188744701,
        /// <summary>ENTERPRISEPROJECTNUMBER14</summary>
        pfTaskEnterpriseProjectNumber14 = 188744702,
        /// <summary>ENTERPRISEPROJECTNUMBER15</summary>
        pfTaskEnterpriseProjectNumber15 = 188744703,
        /// <summary>ENTERPRISEPROJECTNUMBER16</summary>
        pfTaskEnterpriseProjectNumber16 = 188744704,
        /// <summary>ENTERPRISEPROJECTNUMBER17</summary>
        pfTaskEnterpriseProjectNumber17 = 188744705,
        /// <summary>ENTERPRISEPROJECTNUMBER18</summary>
        pfTaskEnterpriseProjectNumber18 = 188744706,
        /// <summary>ENTERPRISEPROJECTNUMBER19</summary>
        pfTaskEnterpriseProjectNumber19 = 188744707,
        /// <summary>ENTERPRISEPROJECTNUMBER2</summary>
        pfTaskEnterpriseProjectNumber2 = 188744690,
        /// <summary>ENTERPRISEPROJECTNUMBER20</summary>
        pfTaskEnterpriseProjectNumber20 = 188744708,
        /// <summary>ENTERPRISEPROJECTNUMBER21</summary>
        pfTaskEnterpriseProjectNumber21 = 188744709,
        /// <summary>ENTERPRISEPROJECTNUMBER22</summary>
        pfTaskEnterpriseProjectNumber22 = 188744710,
        /// <summary>ENTERPRISEPROJECTNUMBER23</summary>
        pfTaskEnterpriseProjectNumber23 = 188744711,
        /// <summary>ENTERPRISEPROJECTNUMBER24</summary>
        pfTaskEnterpriseProjectNumber24 = 188744712,
        /// <summary>ENTERPRISEPROJECTNUMBER25</summary>
        pfTaskEnterpriseProjectNumber25 = 188744713,
        /// <summary>ENTERPRISEPROJECTNUMBER26</summary>
        pfTaskEnterpriseProjectNumber26 = 188744714,
        /// <summary>ENTERPRISEPROJECTNUMBER27</summary>
        pfTaskEnterpriseProjectNumber27 = 188744715,
        /// <summary>ENTERPRISEPROJECTNUMBER28</summary>
        pfTaskEnterpriseProjectNumber28 = 188744716,
        /// <summary>ENTERPRISEPROJECTNUMBER29</summary>
        pfTaskEnterpriseProjectNumber29 = 188744717,
        /// <summary>ENTERPRISEPROJECTNUMBER3</summary>
        pfTaskEnterpriseProjectNumber3 = 188744691,
        /// <summary>ENTERPRISEPROJECTNUMBER30</summary>
        pfTaskEnterpriseProjectNumber30 = 188744718,
        /// <summary>ENTERPRISEPROJECTNUMBER31</summary>
        pfTaskEnterpriseProjectNumber31 = 188744719,
        /// <summary>ENTERPRISEPROJECTNUMBER32</summary>
        pfTaskEnterpriseProjectNumber32 = 188744720,
        /// <summary>ENTERPRISEPROJECTNUMBER33</summary>
        pfTaskEnterpriseProjectNumber33 = 188744721,
        /// <summary>ENTERPRISEPROJECTNUMBER34</summary>
        pfTaskEnterpriseProjectNumber34 = 188744722,
        /// <summary>ENTERPRISEPROJECTNUMBER35</summary>
        pfTaskEnterpriseProjectNumber35 = 188744723,
        /// <summary>ENTERPRISEPROJECTNUMBER36</summary>
        pfTaskEnterpriseProjectNumber36 = 188744724,
        /// <summary>ENTERPRISEPROJECTNUMBER37</summary>
        pfTaskEnterpriseProjectNumber37 = 188744725,
        /// <summary>ENTERPRISEPROJECTNUMBER38</summary>
        pfTaskEnterpriseProjectNumber38 = 188744726,
        /// <summary>ENTERPRISEPROJECTNUMBER39</summary>
        pfTaskEnterpriseProjectNumber39 = 188744727,
        /// <summary>ENTERPRISEPROJECTNUMBER4</summary>
        pfTaskEnterpriseProjectNumber4 = 188744692,
        /// <summary>ENTERPRISEPROJECTNUMBER40</summary>
        pfTaskEnterpriseProjectNumber40 = 188744728,
        /// <summary>ENTERPRISEPROJECTNUMBER5</summary>
        pfTaskEnterpriseProjectNumber5 = 188744693,
        /// <summary>ENTERPRISEPROJECTNUMBER6</summary>
        pfTaskEnterpriseProjectNumber6 = 188744694,
        /// <summary>ENTERPRISEPROJECTNUMBER7</summary>
        pfTaskEnterpriseProjectNumber7 = 188744695,
        /// <summary>ENTERPRISEPROJECTNUMBER8</summary>
        pfTaskEnterpriseProjectNumber8 = 188744696,
        /// <summary>ENTERPRISEPROJECTNUMBER9</summary>
        pfTaskEnterpriseProjectNumber9 = 188744697,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE1</summary>
        pfTaskEnterpriseProjectOutlineCode1 = 188744589,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE10</summary>
        pfTaskEnterpriseProjectOutlineCode10 = 188744598,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE11</summary>
        pfTaskEnterpriseProjectOutlineCode11 = 188744599,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE12</summary>
        pfTaskEnterpriseProjectOutlineCode12 = 188744600,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE13</summary>
        pfTaskEnterpriseProjectOutlineCode13 = 188744601,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE14</summary>
        pfTaskEnterpriseProjectOutlineCode14 = 188744602,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE15</summary>
        pfTaskEnterpriseProjectOutlineCode15 = 188744603,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE16</summary>
        pfTaskEnterpriseProjectOutlineCode16 = 188744604,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE17</summary>
        pfTaskEnterpriseProjectOutlineCode17 = 188744605,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE18</summary>
        pfTaskEnterpriseProjectOutlineCode18 = 188744606,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE19</summary>
        pfTaskEnterpriseProjectOutlineCode19 = 188744607,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE2</summary>
        pfTaskEnterpriseProjectOutlineCode2 = 188744590,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE20</summary>
        pfTaskEnterpriseProjectOutlineCode20 = 188744608,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE21</summary>
        pfTaskEnterpriseProjectOutlineCode21 = 188744609,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE22</summary>
        pfTaskEnterpriseProjectOutlineCode22 = 188744610,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE23</summary>
        pfTaskEnterpriseProjectOutlineCode23 = 188744611,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE24</summary>
        pfTaskEnterpriseProjectOutlineCode24 = 188744612,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE25</summary>
        pfTaskEnterpriseProjectOutlineCode25 = 188744613,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE26</summary>
        pfTaskEnterpriseProjectOutlineCode26 = 188744614,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE27</summary>
        pfTaskEnterpriseProjectOutlineCode27 = 188744615,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE28</summary>
        pfTaskEnterpriseProjectOutlineCode28 = 188744616,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE29</summary>
        pfTaskEnterpriseProjectOutlineCode29 = 188744617,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE3</summary>
        pfTaskEnterpriseProjectOutlineCode3 = 188744591,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE30</summary>
        pfTaskEnterpriseProjectOutlineCode30 = 188744618,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE4</summary>
        pfTaskEnterpriseProjectOutlineCode4 = 188744592,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE5</summary>
        pfTaskEnterpriseProjectOutlineCode5 = 188744593,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE6</summary>
        pfTaskEnterpriseProjectOutlineCode6 = 188744594,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE7</summary>
        pfTaskEnterpriseProjectOutlineCode7 = 188744595,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE8</summary>
        pfTaskEnterpriseProjectOutlineCode8 = 188744596,
        /// <summary>ENTERPRISEPROJECTOUTLINECODE9</summary>
        pfTaskEnterpriseProjectOutlineCode9 = 188744597,
        /// <summary>ENTERPRISEPROJECTTEXT1</summary>
        pfTaskEnterpriseProjectText1 = 188744729,
        /// <summary>ENTERPRISEPROJECTTEXT10</summary>
        pfTaskEnterpriseProjectText10 = 188744738,
        /// <summary>ENTERPRISEPROJECTTEXT11</summary>
        pfTaskEnterpriseProjectText11 = 188744739,
        /// <summary>ENTERPRISEPROJECTTEXT12</summary>
        pfTaskEnterpriseProjectText12 = 188744740,
        /// <summary>ENTERPRISEPROJECTTEXT13</summary>
        pfTaskEnterpriseProjectText13 = 188744741,
        /// <summary>ENTERPRISEPROJECTTEXT14</summary>
        pfTaskEnterpriseProjectText14 = 188744742,
        /// <summary>ENTERPRISEPROJECTTEXT15</summary>
        pfTaskEnterpriseProjectText15 = 188744743,
        /// <summary>ENTERPRISEPROJECTTEXT16</summary>
        pfTaskEnterpriseProjectText16 = 188744744,
        /// <summary>ENTERPRISEPROJECTTEXT17</summary>
        pfTaskEnterpriseProjectText17 = 188744745,
        /// <summary>ENTERPRISEPROJECTTEXT18</summary>
        pfTaskEnterpriseProjectText18 = 188744746,
        /// <summary>ENTERPRISEPROJECTTEXT19</summary>
        pfTaskEnterpriseProjectText19 = 188744747,
        /// <summary>ENTERPRISEPROJECTTEXT2</summary>
        pfTaskEnterpriseProjectText2 = 188744730,
        /// <summary>ENTERPRISEPROJECTTEXT20</summary>
        pfTaskEnterpriseProjectText20 = 188744748,
        /// <summary>ENTERPRISEPROJECTTEXT21</summary>
        pfTaskEnterpriseProjectText21 = 188744749,
        /// <summary>ENTERPRISEPROJECTTEXT22</summary>
        pfTaskEnterpriseProjectText22 = 188744750,
        /// <summary>ENTERPRISEPROJECTTEXT23</summary>
        pfTaskEnterpriseProjectText23 = 188744751,
        /// <summary>ENTERPRISEPROJECTTEXT24</summary>
        pfTaskEnterpriseProjectText24 = 188744752,
        /// <summary>ENTERPRISEPROJECTTEXT25</summary>
        pfTaskEnterpriseProjectText25 = 188744753,
        /// <summary>ENTERPRISEPROJECTTEXT26</summary>
        pfTaskEnterpriseProjectText26 = 188744754,
        /// <summary>ENTERPRISEPROJECTTEXT27</summary>
        pfTaskEnterpriseProjectText27 = 188744755,
        /// <summary>ENTERPRISEPROJECTTEXT28</summary>
        pfTaskEnterpriseProjectText28 = 188744756,
        /// <summary>ENTERPRISEPROJECTTEXT29</summary>
        pfTaskEnterpriseProjectText29 = 188744757,
        /// <summary>ENTERPRISEPROJECTTEXT3</summary>
        pfTaskEnterpriseProjectText3 = 188744731,
        /// <summary>ENTERPRISEPROJECTTEXT30</summary>
        pfTaskEnterpriseProjectText30 = 188744758,
        /// <summary>ENTERPRISEPROJECTTEXT31</summary>
        pfTaskEnterpriseProjectText31 = 188744759,
        /// <summary>ENTERPRISEPROJECTTEXT32</summary>
        pfTaskEnterpriseProjectText32 = 188744760,
        /// <summary>ENTERPRISEPROJECTTEXT33</summary>
        pfTaskEnterpriseProjectText33 = 188744761,
        /// <summary>ENTERPRISEPROJECTTEXT34</summary>
        pfTaskEnterpriseProjectText34 = 188744762,
        /// <summary>ENTERPRISEPROJECTTEXT35</summary>
        pfTaskEnterpriseProjectText35 = 188744763,
        /// <summary>ENTERPRISEPROJECTTEXT36</summary>
        pfTaskEnterpriseProjectText36 = 188744764,
        /// <summary>ENTERPRISEPROJECTTEXT37</summary>
        pfTaskEnterpriseProjectText37 = 188744765,
        /// <summary>ENTERPRISEPROJECTTEXT38</summary>
        pfTaskEnterpriseProjectText38 = 188744766,
        /// <summary>ENTERPRISEPROJECTTEXT39</summary>
        pfTaskEnterpriseProjectText39 = 188744767,
        /// <summary>ENTERPRISEPROJECTTEXT4</summary>
        pfTaskEnterpriseProjectText4 = 188744732,
        /// <summary>ENTERPRISEPROJECTTEXT40</summary>
        pfTaskEnterpriseProjectText40 = 188744768,
        /// <summary>ENTERPRISEPROJECTTEXT5</summary>
        pfTaskEnterpriseProjectText5 = 188744733,
        /// <summary>ENTERPRISEPROJECTTEXT6</summary>
        pfTaskEnterpriseProjectText6 = 188744734,
        /// <summary>ENTERPRISEPROJECTTEXT7</summary>
        pfTaskEnterpriseProjectText7 = 188744735,
        /// <summary>ENTERPRISEPROJECTTEXT8</summary>
        pfTaskEnterpriseProjectText8 = 188744736,
        /// <summary>ENTERPRISEPROJECTTEXT9</summary>
        pfTaskEnterpriseProjectText9 = 188744737,
        /// <summary>ENTERPRISETEXT1</summary>
        pfTaskEnterpriseText1 = 188744479,
        /// <summary>ENTERPRISETEXT10</summary>
        pfTaskEnterpriseText10 = 188744488,
        /// <summary>ENTERPRISETEXT11</summary>
        pfTaskEnterpriseText11 = 188744489,
        /// <summary>ENTERPRISETEXT12</summary>
        pfTaskEnterpriseText12 = 188744490,
        /// <summary>ENTERPRISETEXT13</summary>
        pfTaskEnterpriseText13 = 188744491,
        /// <summary>ENTERPRISETEXT14</summary>
        pfTaskEnterpriseText14 = 188744492,
        /// <summary>ENTERPRISETEXT15</summary>
        pfTaskEnterpriseText15 = 188744493,
        /// <summary>ENTERPRISETEXT16</summary>
        pfTaskEnterpriseText16 = 188744494,
        /// <summary>ENTERPRISETEXT17</summary>
        pfTaskEnterpriseText17 = 188744495,
        /// <summary>ENTERPRISETEXT18</summary>
        pfTaskEnterpriseText18 = 188744496,
        /// <summary>ENTERPRISETEXT19</summary>
        pfTaskEnterpriseText19 = 188744497,
        /// <summary>ENTERPRISETEXT2</summary>
        pfTaskEnterpriseText2 = 188744480,
        /// <summary>ENTERPRISETEXT20</summary>
        pfTaskEnterpriseText20 = 188744498,
        /// <summary>ENTERPRISETEXT21</summary>
        pfTaskEnterpriseText21 = 188744499,
        /// <summary>ENTERPRISETEXT22</summary>
        pfTaskEnterpriseText22 = 188744500,
        /// <summary>ENTERPRISETEXT23</summary>
        pfTaskEnterpriseText23 = 188744501,
        /// <summary>ENTERPRISETEXT24</summary>
        pfTaskEnterpriseText24 = 188744502,
        /// <summary>ENTERPRISETEXT25</summary>
        pfTaskEnterpriseText25 = 188744503,
        /// <summary>ENTERPRISETEXT26</summary>
        pfTaskEnterpriseText26 = 188744504,
        /// <summary>ENTERPRISETEXT27</summary>
        pfTaskEnterpriseText27 = 188744505,
        /// <summary>ENTERPRISETEXT28</summary>
        pfTaskEnterpriseText28 = 188744506,
        /// <summary>ENTERPRISETEXT29</summary>
        pfTaskEnterpriseText29 = 188744507,
        /// <summary>ENTERPRISETEXT3</summary>
        pfTaskEnterpriseText3 = 188744481,
        /// <summary>ENTERPRISETEXT30</summary>
        pfTaskEnterpriseText30 = 188744508,
        /// <summary>ENTERPRISETEXT31</summary>
        pfTaskEnterpriseText31 = 188744509,
        /// <summary>ENTERPRISETEXT32</summary>
        pfTaskEnterpriseText32 = 188744510,
        /// <summary>ENTERPRISETEXT33</summary>
        pfTaskEnterpriseText33 = 188744511,
        /// <summary>ENTERPRISETEXT34</summary>
        pfTaskEnterpriseText34 = 188744512,
        /// <summary>ENTERPRISETEXT35</summary>
        pfTaskEnterpriseText35 = 188744513,
        /// <summary>ENTERPRISETEXT36</summary>
        pfTaskEnterpriseText36 = 188744514,
        /// <summary>ENTERPRISETEXT37</summary>
        pfTaskEnterpriseText37 = 188744515,
        /// <summary>ENTERPRISETEXT38</summary>
        pfTaskEnterpriseText38 = 188744516,
        /// <summary>ENTERPRISETEXT39</summary>
        pfTaskEnterpriseText39 = 188744517,
        /// <summary>ENTERPRISETEXT4</summary>
        pfTaskEnterpriseText4 = 188744482,
        /// <summary>ENTERPRISETEXT40</summary>
        pfTaskEnterpriseText40 = 188744518,
        /// <summary>ENTERPRISETEXT5</summary>
        pfTaskEnterpriseText5 = 188744483,
        /// <summary>ENTERPRISETEXT6</summary>
        pfTaskEnterpriseText6 = 188744484,
        /// <summary>ENTERPRISETEXT7</summary>
        pfTaskEnterpriseText7 = 188744485,
        /// <summary>ENTERPRISETEXT8</summary>
        pfTaskEnterpriseText8 = 188744486,
        /// <summary>ENTERPRISETEXT9</summary>
        pfTaskEnterpriseText9 = 188744487,
        /// <summary>ESTIMATED</summary>
        pfTaskEstimated = 188744076,
        /// <summary>EXTERNALTASK</summary>
        pfTaskExternalTask = 188743912,
        /// <summary>FINISH</summary>
        pfTaskFinish = 188743716,
        /// <summary>FINISH1</summary>
        pfTaskFinish1 = 188743733,
        /// <summary>FINISH10</summary>
        pfTaskFinish10 = 188743971,
        /// <summary>FINISH2</summary>
        pfTaskFinish2 = 188743736,
        /// <summary>FINISH3</summary>
        pfTaskFinish3 = 188743739,
        /// <summary>FINISH4</summary>
        pfTaskFinish4 = 188743742,
        /// <summary>FINISH5</summary>
        pfTaskFinish5 = 188743745,
        /// <summary>FINISH6</summary>
        pfTaskFinish6 = 188743963,
        /// <summary>FINISH7</summary>
        pfTaskFinish7 = 188743965,
        /// <summary>FINISH8</summary>
        pfTaskFinish8 = 188743967,
        /// <summary>FINISH9</summary>
        pfTaskFinish9 = 188743969,
        /// <summary>FINISHSLACK</summary>
        pfTaskFinishSlack = 188744119,
        /// <summary>FINISHVARIANCE</summary>
        pfTaskFinishVariance = 188743726,
        /// <summary>FIXEDCOST</summary>
        pfTaskFixedCost = 188743688,
        /// <summary>FIXEDCOSTACCRUAL</summary>
        pfTaskFixedCostAccrual = 188743880,
        /// <summary>FIXEDDURATION</summary>
        pfTaskFixedDuration = 188743714,
        /// <summary>FLAG1</summary>
        pfTaskFlag1 = 188743752,
        /// <summary>FLAG10</summary>
        pfTaskFlag10 = 188743761,
        /// <summary>FLAG11</summary>
        pfTaskFlag11 = 188743972,
        /// <summary>FLAG12</summary>
        pfTaskFlag12 = 188743973,
        /// <summary>FLAG13</summary>
        pfTaskFlag13 = 188743974,
        /// <summary>FLAG14</summary>
        pfTaskFlag14 = 188743975,
        /// <summary>FLAG15</summary>
        pfTaskFlag15 = 188743976,
        /// <summary>FLAG16</summary>
        pfTaskFlag16 = 188743977,
        /// <summary>FLAG17</summary>
        pfTaskFlag17 = 188743978,
        /// <summary>FLAG18</summary>
        pfTaskFlag18 = 188743979,
        /// <summary>FLAG19</summary>
        pfTaskFlag19 = 188743980,
        /// <summary>FLAG2</summary>
        pfTaskFlag2 = 188743753,
        /// <summary>FLAG20</summary>
        pfTaskFlag20 = 188743981,
        /// <summary>FLAG3</summary>
        pfTaskFlag3 = 188743754,
        /// <summary>FLAG4</summary>
        pfTaskFlag4 = 188743755,
        /// <summary>FLAG5</summary>
        pfTaskFlag5 = 188743756,
        /// <summary>FLAG6</summary>
        pfTaskFlag6 = 188743757,
        /// <summary>FLAG7</summary>
        pfTaskFlag7 = 188743758,
        /// <summary>FLAG8</summary>
        pfTaskFlag8 = 188743759,
        /// <summary>FLAG9</summary>
        pfTaskFlag9 = 188743760,
        /// <summary>FREESLACK</summary>
        pfTaskFreeSlack = 188743701,
        /// <summary>GROUPBYSUMMARY</summary>
        pfTaskGroupBySummary = 188744126,
        /// <summary>HIDEBAR</summary>
        pfTaskHideBar = 188743789,
        /// <summary>HYPERLINK</summary>
        pfTaskHyperlink = 188743897,
        /// <summary>HYPERLINKADDRESS</summary>
        pfTaskHyperlinkAddress = 188743898,
        /// <summary>HYPERLINKHREF</summary>
        pfTaskHyperlinkHref = 188743900,
        /// <summary>HYPERLINKSCREENTIP</summary>
        pfTaskHyperlinkScreenTip = 188744132,
        /// <summary>HYPERLINKSUBADDRESS</summary>
        pfTaskHyperlinkSubAddress = 188743899,
        /// <summary>ID</summary>
        pfTaskID = 188743703,
        /// <summary>IGNORERESOURCECALENDAR</summary>
        pfTaskIgnoreResourceCalendar = 188744079,
        /// <summary>INDEX</summary>
        pfTaskIndex = 188744040,
        /// <summary>INDICATORS</summary>
        pfTaskIndicators = 188743885,
        /// <summary>ISASSIGNMENT</summary>
        pfTaskIsAssignment = 188743904,
        /// <summary>LATEFINISH</summary>
        pfTaskLateFinish = 188743720,
        /// <summary>LATESTART</summary>
        pfTaskLateStart = 188743719,
        /// <summary>LEVELASSIGNMENTS</summary>
        pfTaskLevelAssignments = 188743933,
        /// <summary>LEVELCANSPLIT</summary>
        pfTaskLevelCanSplit = 188743932,
        /// <summary>LEVELDELAY</summary>
        pfTaskLevelDelay = 188743700,
        /// <summary>LINKEDFIELDS</summary>
        pfTaskLinkedFields = 188743778,
        /// <summary>MARKED</summary>
        pfTaskMarked = 188743751,
        /// <summary>MILESTONE</summary>
        pfTaskMilestone = 188743704,
        /// <summary>NAME</summary>
        pfTaskName = 188743694,
        /// <summary>NOTES</summary>
        pfTaskNotes = 188743695,
        /// <summary>NUMBER1</summary>
        pfTaskNumber1 = 188743767,
        /// <summary>NUMBER10</summary>
        pfTaskNumber10 = 188743986,
        /// <summary>NUMBER11</summary>
        pfTaskNumber11 = 188743987,
        /// <summary>NUMBER12</summary>
        pfTaskNumber12 = 188743988,
        /// <summary>NUMBER13</summary>
        pfTaskNumber13 = 188743989,
        /// <summary>NUMBER14</summary>
        pfTaskNumber14 = 188743990,
        /// <summary>NUMBER15</summary>
        pfTaskNumber15 = 188743991,
        /// <summary>NUMBER16</summary>
        pfTaskNumber16 = 188743992,
        /// <summary>NUMBER17</summary>
        pfTaskNumber17 = 188743993,
        /// <summary>NUMBER18</summary>
        pfTaskNumber18 = 188743994,
        /// <summary>NUMBER19</summary>
        pfTaskNumber19 = 188743995,
        /// <summary>NUMBER2</summary>
        pfTaskNumber2 = 188743768,
        /// <summary>NUMBER20</summary>
        pfTaskNumber20 = 188743996,
        /// <summary>NUMBER3</summary>
        pfTaskNumber3 = 188743769,
        /// <summary>NUMBER4</summary>
        pfTaskNumber4 = 188743770,
        /// <summary>NUMBER5</summary>
        pfTaskNumber5 = 188743771,
        /// <summary>NUMBER6</summary>
        pfTaskNumber6 = 188743982,
        /// <summary>NUMBER7</summary>
        pfTaskNumber7 = 188743983,
        /// <summary>NUMBER8</summary>
        pfTaskNumber8 = 188743984,
        /// <summary>NUMBER9</summary>
        pfTaskNumber9 = 188743985,
        /// <summary>OBJECTS</summary>
        pfTaskObjects = 188743777,
        /// <summary>OUTLINECODE1</summary>
        pfTaskOutlineCode1 = 188744096,
        /// <summary>OUTLINECODE10</summary>
        pfTaskOutlineCode10 = 188744114,
        /// <summary>OUTLINECODE2</summary>
        pfTaskOutlineCode2 = 188744098,
        /// <summary>OUTLINECODE3</summary>
        pfTaskOutlineCode3 = 188744100,
        /// <summary>OUTLINECODE4</summary>
        pfTaskOutlineCode4 = 188744102,
        /// <summary>OUTLINECODE5</summary>
        pfTaskOutlineCode5 = 188744104,
        /// <summary>OUTLINECODE6</summary>
        pfTaskOutlineCode6 = 188744106,
        /// <summary>OUTLINECODE7</summary>
        pfTaskOutlineCode7 = 188744108,
        /// <summary>OUTLINECODE8</summary>
        pfTaskOutlineCode8 = 188744110,
        /// <summary>OUTLINECODE9</summary>
        pfTaskOutlineCode9 = 188744112,
        /// <summary>OUTLINELEVEL</summary>
        pfTaskOutlineLevel = 188743765,
        /// <summary>OUTLINENUMBER</summary>
        pfTaskOutlineNumber = 188743782,
        /// <summary>OVERALLOCATED</summary>
        pfTaskOverallocated = 188743905,
        /// <summary>OVERTIMECOST</summary>
        pfTaskOvertimeCost = 188743848,
        /// <summary>OVERTIMEWORK</summary>
        pfTaskOvertimeWork = 188743843,
        /// <summary>PARENTTASK</summary>
        pfTaskParentTask = 188743815,
        /// <summary>PERCENTCOMPLETE</summary>
        pfTaskPercentComplete = 188743712,
        /// <summary>PERCENTWORKCOMPLETE</summary>
        pfTaskPercentWorkComplete = 188743713,
        /// <summary>PHYSICALPERCENTCOMPLETE</summary>
        pfTaskPhysicalPercentComplete = 188744799,
        /// <summary>PREDECESSORS</summary>
        pfTaskPredecessors = 188743727,
        /// <summary>PRELEVELEDFINISH</summary>
        pfTaskPreleveledFinish = 188744050,
        /// <summary>PRELEVELEDSTART</summary>
        pfTaskPreleveledStart = 188744049,
        /// <summary>PRIORITY</summary>
        pfTaskPriority = 188743705,
        /// <summary>PROJECT</summary>
        pfTaskProject = 188743764,
        /// <summary>RECURRING</summary>
        pfTaskRecurring = 188743809,
        /// <summary>REGULARWORK</summary>
        pfTaskRegularWork = 188743846,
        /// <summary>REMAININGCOST</summary>
        pfTaskRemainingCost = 188743690,
        /// <summary>REMAININGDURATION</summary>
        pfTaskRemainingDuration = 188743711,
        /// <summary>REMAININGOVERTIMECOST</summary>
        pfTaskRemainingOvertimeCost = 188743850,
        /// <summary>REMAININGOVERTIMEWORK</summary>
        pfTaskRemainingOvertimeWork = 188743845,
        /// <summary>REMAININGWORK</summary>
        pfTaskRemainingWork = 188743684,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE20</summary>
        pfTaskResourceEnterpriseMultiValueCode20 = 188744809,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE21</summary>
        pfTaskResourceEnterpriseMultiValueCode21 = 188744810,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE22</summary>
        pfTaskResourceEnterpriseMultiValueCode22 = 188744811,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE23</summary>
        pfTaskResourceEnterpriseMultiValueCode23 = 188744812,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE24</summary>
        pfTaskResourceEnterpriseMultiValueCode24 = 188744813,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE25</summary>
        pfTaskResourceEnterpriseMultiValueCode25 = 188744814,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE26</summary>
        pfTaskResourceEnterpriseMultiValueCode26 = 188744815,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE27</summary>
        pfTaskResourceEnterpriseMultiValueCode27 = 188744816,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE28</summary>
        pfTaskResourceEnterpriseMultiValueCode28 = 188744817,
        /// <summary>RESOURCEENTERPRISEMULTIVALUECODE29</summary>
        pfTaskResourceEnterpriseMultiValueCode29 = 188744818,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE1</summary>
        pfTaskResourceEnterpriseOutlineCode1 = 188744769,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE10</summary>
        pfTaskResourceEnterpriseOutlineCode10 = 188744778,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE11</summary>
        pfTaskResourceEnterpriseOutlineCode11 = 188744779,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE12</summary>
        pfTaskResourceEnterpriseOutlineCode12 = 188744780,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE13</summary>
        pfTaskResourceEnterpriseOutlineCode13 = 188744781,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE14</summary>
        pfTaskResourceEnterpriseOutlineCode14 = 188744782,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE15</summary>
        pfTaskResourceEnterpriseOutlineCode15 = 188744783,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE16</summary>
        pfTaskResourceEnterpriseOutlineCode16 = 188744784,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE17</summary>
        pfTaskResourceEnterpriseOutlineCode17 = 188744785,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE18</summary>
        pfTaskResourceEnterpriseOutlineCode18 = 188744786,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE19</summary>
        pfTaskResourceEnterpriseOutlineCode19 = 188744787,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE2</summary>
        pfTaskResourceEnterpriseOutlineCode2 = 188744770,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE20</summary>
        pfTaskResourceEnterpriseOutlineCode20 = 188744788,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE21</summary>
        pfTaskResourceEnterpriseOutlineCode21 = 188744789,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE22</summary>
        pfTaskResourceEnterpriseOutlineCode22 = 188744790,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE23</summary>
        pfTaskResourceEnterpriseOutlineCode23 = 188744791,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE24</summary>
        pfTaskResourceEnterpriseOutlineCode24 = 188744792,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE25</summary>
        pfTaskResourceEnterpriseOutlineCode25 = 188744793,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE26</summary>
        pfTaskResourceEnterpriseOutlineCode26 = 188744794,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE27</summary>
        pfTaskResourceEnterpriseOutlineCode27 = 188744795,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE28</summary>
        pfTaskResourceEnterpriseOutlineCode28 = 188744796,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE29</summary>
        pfTaskResourceEnterpriseOutlineCode29 = 188744797,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE3</summary>
        pfTaskResourceEnterpriseOutlineCode3 = 188744771,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE4</summary>
        pfTaskResourceEnterpriseOutlineCode4 = 188744772,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE5</summary>
        pfTaskResourceEnterpriseOutlineCode5 = 188744773,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE6</summary>
        pfTaskResourceEnterpriseOutlineCode6 = 188744774,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE7</summary>
        pfTaskResourceEnterpriseOutlineCode7 = 188744775,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE8</summary>
        pfTaskResourceEnterpriseOutlineCode8 = 188744776,
        /// <summary>RESOURCEENTERPRISEOUTLINECODE9</summary>
        pfTaskResourceEnterpriseOutlineCode9 = 188744777,
        /// <summary>RESOURCEENTERPRISERBS</summary>
        pfTaskResourceEnterpriseRBS = 188744798,
        /// <summary>RESOURCEGROUP</summary>
        pfTaskResourceGroup = 188743793,
        /// <summary>RESOURCEINITIALS</summary>
        pfTaskResourceInitials = 188743730,
        /// <summary>RESOURCENAMES</summary>
        pfTaskResourceNames = 188743729,
        /// <summary>RESOURCEPHONETICS</summary>
        pfTaskResourcePhonetics = 188744029,
        /// <summary>RESOURCETYPE</summary>
        pfTaskResourceType = 188744131,
        /// <summary>RESPONSEPENDING</summary>
        pfTaskResponsePending = 188743930,
        /// <summary>RESUME</summary>
        pfTaskResume = 188743779,
        /// <summary>RESUMENOEARLIERTHAN</summary>
        pfTaskResumeNoEarlierThan = 188743781,
        /// <summary>ROLLUP</summary>
        pfTaskRollup = 188743762,
        /// <summary>SHEETNOTES</summary>
        pfTaskSheetNotes = 188743774,
        /// <summary>SPI</summary>
        pfTaskSPI = 188744218,
        /// <summary>START</summary>
        pfTaskStart = 188743715,
        /// <summary>START1</summary>
        pfTaskStart1 = 188743732,
        /// <summary>START10</summary>
        pfTaskStart10 = 188743970,
        /// <summary>START2</summary>
        pfTaskStart2 = 188743735,
        /// <summary>START3</summary>
        pfTaskStart3 = 188743738,
        /// <summary>START4</summary>
        pfTaskStart4 = 188743741,
        /// <summary>START5</summary>
        pfTaskStart5 = 188743744,
        /// <summary>START6</summary>
        pfTaskStart6 = 188743962,
        /// <summary>START7</summary>
        pfTaskStart7 = 188743964,
        /// <summary>START8</summary>
        pfTaskStart8 = 188743966,
        /// <summary>START9</summary>
        pfTaskStart9 = 188743968,
        /// <summary>STARTSLACK</summary>
        pfTaskStartSlack = 188744118,
        /// <summary>STARTVARIANCE</summary>
        pfTaskStartVariance = 188743725,
        /// <summary>STATUS</summary>
        pfTaskStatus = 188744223,
        /// <summary>STATUSINDICATOR</summary>
        pfTaskStatusIndicator = 188744801,
        /// <summary>STOP</summary>
        pfTaskStop = 188743780,
        /// <summary>SUBPROJECT</summary>
        pfTaskSubproject = 188743706,
        /// <summary>SUBPROJECTREADONLY</summary>
        pfTaskSubprojectReadOnly = 188743926,
        /// <summary>SUCCESSORS</summary>
        pfTaskSuccessors = 188743728,
        /// <summary>SUMMARY</summary>
        pfTaskSummary = 188743772,
        /// <summary>SV</summary>
        pfTaskSV = 188743693,
        /// <summary>SVPERCENT</summary>
        pfTaskSVPercent = 188744220,
        /// <summary>TEAMSTATUSPENDING</summary>
        pfTaskTeamStatusPending = 188743931,
        /// <summary>TCPI</summary>
        pfTaskTCPI = 188744222,
        /// <summary>TEXT1</summary>
        pfTaskText1 = 188743731,
        /// <summary>TEXT10</summary>
        pfTaskText10 = 188743750,
        /// <summary>TEXT11</summary>
        pfTaskText11 = 188743997,
        /// <summary>TEXT12</summary>
        pfTaskText12 = 188743998,
        /// <summary>TEXT13</summary>
        pfTaskText13 = 188743999,
        /// <summary>TEXT14</summary>
        pfTaskText14 = 188744000,
        /// <summary>TEXT15</summary>
        pfTaskText15 = 188744001,
        /// <summary>TEXT16</summary>
        pfTaskText16 = 188744002,
        /// <summary>TEXT17</summary>
        pfTaskText17 = 188744003,
        /// <summary>TEXT18</summary>
        pfTaskText18 = 188744004,
        /// <summary>TEXT19</summary>
        pfTaskText19 = 188744005,
        /// <summary>TEXT2</summary>
        pfTaskText2 = 188743734,
        /// <summary>TEXT20</summary>
        pfTaskText20 = 188744006,
        /// <summary>TEXT21</summary>
        pfTaskText21 = 188744007,
        /// <summary>TEXT22</summary>
        pfTaskText22 = 188744008,
        /// <summary>TEXT23</summary>
        pfTaskText23 = 188744009,
        /// <summary>TEXT24</summary>
        pfTaskText24 = 188744010,
        /// <summary>TEXT25</summary>
        pfTaskText25 = 188744011,
        /// <summary>TEXT26</summary>
        pfTaskText26 = 188744012,
        /// <summary>TEXT27</summary>
        pfTaskText27 = 188744013,
        /// <summary>TEXT28</summary>
        pfTaskText28 = 188744014,
        /// <summary>TEXT29</summary>
        pfTaskText29 = 188744015,
        /// <summary>TEXT3</summary>
        pfTaskText3 = 188743737,
        /// <summary>TEXT30</summary>
        pfTaskText30 = 188744016,
        /// <summary>TEXT4</summary>
        pfTaskText4 = 188743740,
        /// <summary>TEXT5</summary>
        pfTaskText5 = 188743743,
        /// <summary>TEXT6</summary>
        pfTaskText6 = 188743746,
        /// <summary>TEXT7</summary>
        pfTaskText7 = 188743747,
        /// <summary>TEXT8</summary>
        pfTaskText8 = 188743748,
        /// <summary>TEXT9</summary>
        pfTaskText9 = 188743749,
        /// <summary>TOTALSLACK</summary>
        pfTaskTotalSlack = 188743702,
        /// <summary>TYPE</summary>
        pfTaskType = 188743808,
        /// <summary>UNIQUEID</summary>
        pfTaskUniqueID = 188743766,
        /// <summary>UNIQUEPREDECESSORS</summary>
        pfTaskUniquePredecessors = 188743775,
        /// <summary>UNIQUESUCCESSORS</summary>
        pfTaskUniqueSuccessors = 188743776,
        /// <summary>UPDATENEEDED</summary>
        pfTaskUpdateNeeded = 188743791,
        /// <summary>VAC</summary>
        pfTaskVAC = 188744121,
        /// <summary>WBS</summary>
        pfTaskWBS = 188743696,
        /// <summary>WBSPREDECESSORS</summary>
        pfTaskWBSPredecessors = 188744129,
        /// <summary>WBSSUCCESSORS</summary>
        pfTaskWBSSuccessors = 188744130,
        /// <summary>WORK</summary>
        pfTaskWork = 188743680,
        /// <summary>WORKCONTOUR</summary>
        pfTaskWorkContour = 188743936,
        /// <summary>WORKVARIANCE</summary>
        pfTaskWorkVariance = 188743683,
    }
}
