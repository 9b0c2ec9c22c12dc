using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using System.Text.Json;

namespace DrareMex
{
    public partial class FormSymbolList : Form
    {
        /// <summary>
        /// This is the first visible row in the full list. Its range is 0 to nPageIndexEnd.
        /// </summary>
        public int nPageIndexStart = 0;
        public int nPageIndexEnd = 0;

        /// <summary>
        /// These are the paging values used while a search is active, with the same clamping rules
        /// as the full list.
        /// </summary>
        public int nSearchPageIndexStart = 0;
        public int nSearchPageIndexEnd = 0;
        public int nSearchMatchCount = 0;
/*
 * 함수 이름: SymbolList_Wheel
 * 설명: 심볼 리스트 폼에서 마우스 휠을 사용하여 페이지를 이동하는 이벤트 핸들러입니다.
 *       마우스 휠을 위로 스크롤하면 현재 페이지 인덱스를 5 감소시키고,
 *       아래로 스크롤하면 5 증가시킵니다. 페이지 인덱스는 유효 범위 내에서 제한됩니다.
 * 인자 정보:
 * - sender (object): 이벤트를 발생시킨 객체
 * - e (MouseEventArgs): 마우스 이벤트 정보 (Delta: 휠 스크롤 방향 및 양)
 * 반환값: void
 * 사용하는 주요 함수: 없음
 * 호출되는 주요 함수: 없음 (속성 nSearchMatchCount, nSearchPageIndexStart/End, nPageIndexStart/End 사용)
 * 주의사항:
 * - nSearchMatchCount에 따라 nSearchPageIndexStart 또는 nPageIndexStart를 조작합니다.
 * - 페이지 인덱스 범위를 벗어나지 않도록 경계 체크가 포함되어 있습니다.
 */
        private void SymbolList_Wheel(object sender, MouseEventArgs e)
        {
            // A non-zero match count means a search is active, so the wheel pages the search
            // result instead of the full list.
            if (nSearchMatchCount > 0)
            {
                int nStart = nSearchPageIndexStart;

                // A positive Delta means the wheel is scrolled up and moves toward the start. Each
                // notch shifts the list by 5 rows.
                if (e.Delta > 0)
                {
                    nStart -= 5;
                    if (nStart < 0) nStart = 0;
                }
                else
                {
                    nStart += 5;
                    // The start is capped at the last start that still fills a page, so scrolling
                    // down never shows an empty tail.
                    if (nStart > nSearchPageIndexEnd) nStart = nSearchPageIndexEnd;
                }

                nSearchPageIndexStart = nStart;
            }
            else
            {
                int nStart = nPageIndexStart;

                if (e.Delta > 0)
                {
                    nStart -= 5;
                    if (nStart < 0) nStart = 0;
                }
                else
                {
                    nStart += 5;
                    // The cap is nPageIndexEnd, which CreateTickerList sets to the symbol count
                    // minus 20, with 0 as the minimum.
                    if (nStart > nPageIndexEnd) nStart = nPageIndexEnd;
                }

                nPageIndexStart = nStart;
            }
        }

        public bool bDrawSymbolListRunning = false;
        /// <summary>
        /// This holds bare Upbit names without the "KRW-" prefix. Entries are added once at
        /// startup.
        /// </summary>
        public List<string> ListUpbitSymbol = new List<string>();
        public int nUpbitListCnt = 0;
        public int nRecvLoopCnt = 0;
        /// <summary>
        /// The ticker client is polled every 100 ms by TaskSymbolListAllTicker.
        /// </summary>
        public BitgetFuturesSymbolTickerHttpClient _BitgetFuturesSymbolTickerClient = new BitgetFuturesSymbolTickerHttpClient();
        public NaverUSDInfoHttpClient _NaverUSDInfoHttpClient = new NaverUSDInfoHttpClient();
        public UpbitSymbolListHttpClient _UpbitSymbolListClient = new UpbitSymbolListHttpClient();
        public string strKeyWord = "";
        public string strKeyWordOld = "";

        /// <summary>
        /// USD is the default display currency. KRW can be chosen only after a rate arrives.
        /// </summary>
        public bool bIsUSD = true;

        public bool bViewModeAll = true;

        // 정렬 기준을 나타낼 변수
        public RealTickerListSortingMode eRealTickerListSortingMode;

        /*
         * 함수 이름: FormSymbolList (생성자)
         * 설명: FormSymbolList 폼의 생성자로, 폼 초기화를 수행합니다.
         *       전역 pMain 참조 설정, 리소스 초기화, 화폐 모드를 USD로 설정,
         *       UI 컨트롤 초기화, 마우스 휠 이벤트 핸들러를 등록합니다.
         * 인자 정보: 없음 (매개변수 없는 기본 생성자)
         * 반환값: 없음 (생성자)
         * 사용하는 주요 함수:
         * - InitializeComponent(): Designer에서 정의된 UI 컨트롤 초기화
         * - InitUiList(): 리스트 컨트롤(라벨 배열) 초기화
         * 호출되는 주요 함수: InitUiList()
         * 주의사항:
         * - pMain은 정적 참조로 폼 간 통신에 사용됩니다
         * - bIsUSD 초기값은 true이며, radUSD 라디오버튼이 선택됩니다
         * - 마우스 휠 이벤트는 SymbolList_Wheel 핸들러에 연결됩니다
         */
        public FormSymbolList()
        {
            // pMain is set before InitializeComponent so the static reference exists during
            // initialization.
            pMain = this;
            InitializeComponent();

            bIsUSD = true;
            // This must come after InitializeComponent because radUSD is created there.
            radUSD.Checked = true;

            // This runs after InitializeComponent because it reads the designer labels.
            InitUiList();
            this.MouseWheel += new MouseEventHandler(SymbolList_Wheel);
        }

        public string strListList = "";

        public List<string> ListLike = new List<string>();

        /*
         * 함수 이름: InitUiList
         * 설명: 심볼 리스트 폼의 UI 컨트롤(라벨 배열)을 초기화합니다.
         *       20개의 라벨 컨트롤을 각 리스트(관심, 심볼 이름, 가격, 퍼센트,
         *       거래량, 변경 플래그)에 추가하여 관리합니다.
         * 인자 정보: 없음
         * 반환값: void
         * 사용하는 주요 함수: 없음
         * 호출되는 주요 함수: 없음
         * 주의사항:
         * - 0~19까지 총 20개의 라벨을 지원합니다
         */
        public void InitUiList()
        {
            // 🔥 전체 리스트 컨트롤 설정
            ListSymbolLike.Add(lbListSymbolLike0);
            // Row n of every list below maps to the labels with suffix n, so all six lists must
            // keep the same 0 to 19 order.
            ListSymbolLike.Add(lbListSymbolLike1);
            ListSymbolLike.Add(lbListSymbolLike2);
            ListSymbolLike.Add(lbListSymbolLike3);
            ListSymbolLike.Add(lbListSymbolLike4);
            ListSymbolLike.Add(lbListSymbolLike5);
            ListSymbolLike.Add(lbListSymbolLike6);
            ListSymbolLike.Add(lbListSymbolLike7);
            ListSymbolLike.Add(lbListSymbolLike8);
            ListSymbolLike.Add(lbListSymbolLike9);
            ListSymbolLike.Add(lbListSymbolLike10);
            ListSymbolLike.Add(lbListSymbolLike11);
            ListSymbolLike.Add(lbListSymbolLike12);
            ListSymbolLike.Add(lbListSymbolLike13);
            ListSymbolLike.Add(lbListSymbolLike14);
            ListSymbolLike.Add(lbListSymbolLike15);
            ListSymbolLike.Add(lbListSymbolLike16);
            ListSymbolLike.Add(lbListSymbolLike17);
            ListSymbolLike.Add(lbListSymbolLike18);
            ListSymbolLike.Add(lbListSymbolLike19);

            ListSymbolName.Add(lbListSymbolName0);
            ListSymbolName.Add(lbListSymbolName1);
            ListSymbolName.Add(lbListSymbolName2);
            ListSymbolName.Add(lbListSymbolName3);
            ListSymbolName.Add(lbListSymbolName4);
            ListSymbolName.Add(lbListSymbolName5);
            ListSymbolName.Add(lbListSymbolName6);
            ListSymbolName.Add(lbListSymbolName7);
            ListSymbolName.Add(lbListSymbolName8);
            ListSymbolName.Add(lbListSymbolName9);
            ListSymbolName.Add(lbListSymbolName10);
            ListSymbolName.Add(lbListSymbolName11);
            ListSymbolName.Add(lbListSymbolName12);
            ListSymbolName.Add(lbListSymbolName13);
            ListSymbolName.Add(lbListSymbolName14);
            ListSymbolName.Add(lbListSymbolName15);
            ListSymbolName.Add(lbListSymbolName16);
            ListSymbolName.Add(lbListSymbolName17);
            ListSymbolName.Add(lbListSymbolName18);
            ListSymbolName.Add(lbListSymbolName19);

            ListPrice.Add(lbListPrice0);
            ListPrice.Add(lbListPrice1);
            ListPrice.Add(lbListPrice2);
            ListPrice.Add(lbListPrice3);
            ListPrice.Add(lbListPrice4);
            ListPrice.Add(lbListPrice5);
            ListPrice.Add(lbListPrice6);
            ListPrice.Add(lbListPrice7);
            ListPrice.Add(lbListPrice8);
            ListPrice.Add(lbListPrice9);
            ListPrice.Add(lbListPrice10);
            ListPrice.Add(lbListPrice11);
            ListPrice.Add(lbListPrice12);
            ListPrice.Add(lbListPrice13);
            ListPrice.Add(lbListPrice14);
            ListPrice.Add(lbListPrice15);
            ListPrice.Add(lbListPrice16);
            ListPrice.Add(lbListPrice17);
            ListPrice.Add(lbListPrice18);
            ListPrice.Add(lbListPrice19);

            ListPer.Add(lbListPer0);
            ListPer.Add(lbListPer1);
            ListPer.Add(lbListPer2);
            ListPer.Add(lbListPer3);
            ListPer.Add(lbListPer4);
            ListPer.Add(lbListPer5);
            ListPer.Add(lbListPer6);
            ListPer.Add(lbListPer7);
            ListPer.Add(lbListPer8);
            ListPer.Add(lbListPer9);
            ListPer.Add(lbListPer10);
            ListPer.Add(lbListPer11);
            ListPer.Add(lbListPer12);
            ListPer.Add(lbListPer13);
            ListPer.Add(lbListPer14);
            ListPer.Add(lbListPer15);
            ListPer.Add(lbListPer16);
            ListPer.Add(lbListPer17);
            ListPer.Add(lbListPer18);
            ListPer.Add(lbListPer19);

            ListVolume.Add(lbListVolume0);
            ListVolume.Add(lbListVolume1);
            ListVolume.Add(lbListVolume2);
            ListVolume.Add(lbListVolume3);
            ListVolume.Add(lbListVolume4);
            ListVolume.Add(lbListVolume5);
            ListVolume.Add(lbListVolume6);
            ListVolume.Add(lbListVolume7);
            ListVolume.Add(lbListVolume8);
            ListVolume.Add(lbListVolume9);
            ListVolume.Add(lbListVolume10);
            ListVolume.Add(lbListVolume11);
            ListVolume.Add(lbListVolume12);
            ListVolume.Add(lbListVolume13);
            ListVolume.Add(lbListVolume14);
            ListVolume.Add(lbListVolume15);
            ListVolume.Add(lbListVolume16);
            ListVolume.Add(lbListVolume17);
            ListVolume.Add(lbListVolume18);
            ListVolume.Add(lbListVolume19);

            ListChangeFlag.Add(lbListChangFlag0);
            ListChangeFlag.Add(lbListChangFlag1);
            ListChangeFlag.Add(lbListChangFlag2);
            ListChangeFlag.Add(lbListChangFlag3);
            ListChangeFlag.Add(lbListChangFlag4);
            ListChangeFlag.Add(lbListChangFlag5);
            ListChangeFlag.Add(lbListChangFlag6);
            ListChangeFlag.Add(lbListChangFlag7);
            ListChangeFlag.Add(lbListChangFlag8);
            ListChangeFlag.Add(lbListChangFlag9);
            ListChangeFlag.Add(lbListChangFlag10);
            ListChangeFlag.Add(lbListChangFlag11);
            ListChangeFlag.Add(lbListChangFlag12);
            ListChangeFlag.Add(lbListChangFlag13);
            ListChangeFlag.Add(lbListChangFlag14);
            ListChangeFlag.Add(lbListChangFlag15);
            ListChangeFlag.Add(lbListChangFlag16);
            ListChangeFlag.Add(lbListChangFlag17);
            ListChangeFlag.Add(lbListChangFlag18);
            ListChangeFlag.Add(lbListChangFlag19);

        }

        /*
         * 함수 이름: StartTaskUSDInfo
         * 설명: USD/KRW 환율 정보를 주기적으로 가져오기 위해 비동기 태스크를 시작합니다.
         *       TaskUSDInfo 메서드를 실행하며, 5초마다 환율 정보를 요청합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - TaskUSDInfo(): 실제 비동기 루프를 수행하는 메서드
         * 호출되는 주요 함수: 없음 (내부 TaskUSDInfo 호출)
         */
        public async Task StartTaskUSDInfo()
        {
            // This awaits a single task, so it simply completes when the rate loop ends.
            Task taskRedingPacket = TaskUSDInfo();
            await Task.WhenAny(taskRedingPacket);
        }

        /*
         * 함수 이름: TaskUSDInfo
         * 설명: 네이버 금융 API에서 USD/KRW 환율 정보를 주기적으로 수집하는 비동기 루프입니다.
         *       5초마다 네이버에서 환율 데이터를 요청하고, 파싱하여 pMain.fUSDToKRW에 저장합니다.
         *       환율 수신에 성공하면 KRW 라디오버튼을 활성화합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - _NaverUSDInfoHttpClient.GetUSDInfoAsync(): 네이버 USD 정보 HTTP 요청
         * - JsonSerializer.Deserialize<USDInfoResponse>(): JSON 역직렬화
         * - double.TryParse(): 환율 값 파싱
         * 호출되는 주요 함수: 없음 (StartTaskUSDInfo에서 호출됨)
         * 주의사항:
         * - pMain.bIsLicense가 true일 때만 루프가 실행됩니다
         * - Country[1]는 USD 정보를 포함합니다
         * - try-catch로 예외를 처리합니다
         */
        private async Task TaskUSDInfo()
        {
            // The loop runs only while the license flag in FormMain is true, and the flag is
            // checked before each request.
            while (FormMain.pMain.bIsLicense == true)
            {
                try
                {
                    var strReceivedDataFromWeb = await _NaverUSDInfoHttpClient.GetUSDInfoAsync();
                    USDInfoResponse response = JsonSerializer.Deserialize<USDInfoResponse>(strReceivedDataFromWeb);

                    if (response.Count >= 0)
                    {
                        // TryParse always overwrites its out value and sets it to 0 on failure.
                        // The rate is therefore assigned only inside the success branch.
                        double nValue = 1400.0;

                        // Entry 1 of Country is read as the USD rate.
                        if (double.TryParse(response.Country[1].Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out nValue))
                        {
                            FormMain.pMain.fUSDToKRW = nValue;
                            FormMain.pMain.bIsUSDInfoRecv = true;
                            // KRW display becomes selectable only after a rate has been received
                            // at least once.
                            if (radKRW.Enabled == false) radKRW.Enabled = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // 예외 처리
                    Console.WriteLine("Error in TaskSymbolListAllTicker: " + ex.Message);
                }
                // The rate is refreshed every 5 seconds. The same delay also applies after a
                // failure.
                await Task.Delay(5000);
            }
        }

        /*
         * 함수 이름: StartTaskUpbitSymbolList
         * 설명: 업비트 심볼 리스트 수집을 시작하는 비동기 작업입니다.
         *       TaskUpbitSymbolList를 실행하여 업비트의 KRW 마켓 심볼을 가져옵니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - TaskUpbitSymbolList(): 실제 심볼 리스트 수집 루프 실행
         * 호출되는 주요 함수: 없음 (내부 TaskUpbitSymbolList 호출)
         */
        public async Task StartTaskUpbitSymbolList()
        {
            // This completes when the one-shot Upbit load finishes.
            Task taskRedingPacket = TaskUpbitSymbolList();
            await Task.WhenAny(taskRedingPacket);
        }

        /*
         * 함수 이름: TaskUpbitSymbolList
         * 설명: 업비트 KRW 마켓 심볼을 수집하는 비동기 작업입니다.
         *       업비트 API에서 "-" 구분자로 분리된 심볼 데이터를 받아 파싱하고,
         *       ListUpbitSymbol에 저장합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - _UpbitSymbolListClient.GetSymbolListAsync(): 업비트 심볼 리스트 요청
         * - JsonSerializer.Deserialize<UpbitMarketListResponse[]>(): JSON 역직렬화
         * - string.Split(): 문자열 분리
         * 호출되는 주요 함수: StartTaskSymbolListAllTicker() (심볼 수집 후 호출)
         * 주의사항:
         * - KRW 마켓만 필터링합니다 (market.Split('-')[0]이 "KRW")
         * - 심볼 이름 결합 후 각 심볼 분리하여 저장합니다
         */
        private async Task TaskUpbitSymbolList()
        {
            try
            {
                var strReceivedDataFromWeb = await _UpbitSymbolListClient.GetSymbolListAsync();
                UpbitMarketListResponse[] response = JsonSerializer.Deserialize<UpbitMarketListResponse[]>(strReceivedDataFromWeb);

                if (response.Length != 0)
                {
                    string strTemp1 = "";
                    string[] strTemp2;

                    for (int n = 0; n < response.Length; n++)
                    {
                        // Upbit markets have the form "KRW-BTC". Only markets whose first part is
                        // "KRW" are kept.
                        string[] strTemp = response[n].Market.Split('-');
                        if (strTemp[0] != "KRW") continue;

                        if (strTemp1 == "")
                            strTemp1 = response[n].Market;
                        else
                            strTemp1 = strTemp1 + "," + response[n].Market;
                    }
                    // When no KRW market exists, the joined string is empty. The split then yields
                    // a single empty entry, which fails the "KRW" check below and adds nothing.
                    strTemp2 = strTemp1.Split(',');
                    nUpbitListCnt = strTemp2.Length;

                    if (nUpbitListCnt > 0)
                    {
                        for (int n = 0; n < nUpbitListCnt; n++)
                        {
                            string[] strTemp = strTemp2[n].Split('-');
                            if (strTemp[0] != "KRW") continue;
                            // The quote prefix is dropped, so "KRW-BTC" is stored as "BTC". This
                            // matches the stripped futures names in CreateTickerList.
                            strTemp2[n] = strTemp[1];
                            strTemp2[n] = strTemp2[n].Trim();
                            if (strTemp2[n] != "")
                            {
                                ListUpbitSymbol.Add(strTemp[1]);
                            }
                        }
                    }

                    // The count is reset to the number of names actually added, because the split
                    // count can include skipped entries.
                    nUpbitListCnt = ListUpbitSymbol.Count;

                }
                // The ticker loop starts only after the Upbit names are loaded, so the "(U)" marks
                // exist when the list is first built. If the request or parsing throws, the ticker
                // loop is started from the catch block instead, without the "(U)" marks.
                pMain.StartTaskSymbolListAllTicker();
            }
            catch (Exception ex)
            {
                // 예외 처리
                Console.WriteLine("Error in Upbit Symbol List: " + ex.Message);
                pMain.StartTaskSymbolListAllTicker();
            }

        }

        /*
         * 함수 이름: StartTaskSymbolListAllTicker
         * 설명: 비트겟 선물 심볼 티커 데이터 수집을 시작하는 비동기 작업입니다.
         *       TaskSymbolListAllTicker를 실행하여 선물 마켓 데이터를 폴링합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - TaskSymbolListAllTicker(): 비트겟 선물 티커 데이터 수집 루프 실행
         * 호출되는 주요 함수: 없음 (내부 TaskSymbolListAllTicker 호출)
         */
        public async Task StartTaskSymbolListAllTicker()
        {
            // This completes only when the ticker loop stops.
            Task taskRedingPacket = TaskSymbolListAllTicker();
            await Task.WhenAny(taskRedingPacket);
        }

        /*
         * 함수 이름: TaskSymbolListAllTicker
         * 설명: 비트겟 선물 모든 심볼의 티커 정보를 주기적으로 수집하는 비동기 루프입니다.
         *       100ms 간격으로 모든 심볼의 가격, 변동률, 거래량 데이터를 업데이트하고,
         *       수신 간격을 측정하여 UI에 표시합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - _BitgetFuturesSymbolTickerClient.GetFuturesAllTickersAsync(): 비트겟 선물 티커 HTTP 요청
         * - JsonSerializer.Deserialize<FuturesTickerResponse>(): JSON 역직렬화
         * - CreateTickerList(): 첫 번째 수집 시 리스트 초기화
         * - UpdateTickerInfoData(): 티커 데이터 갱신
         * - DateTime.Now: 수신 간격 측정
         * 호출되는 주요 함수:
         * - StartTaskDrawSymbolList(): 리스트 UI 갱신 시작
         * - FormSignalList.pMain.StartTaskSignalMonitor(): 신호 모니터 시작
         * - FormChartMain/FormTrading 관련 태스크들: 차트 데이터 수집 시작
         * 주의사항:
         * - 100ms 간격으로 동작합니다
         * - nAllSymbolListCnt로 첫 수집 여부를 판단합니다
         * - try-catch로 예외 처리합니다
         */
        private async Task TaskSymbolListAllTicker()
        {
            DateTime dtRecvTimeOld = DateTime.Now;
            DateTime dtRecvTimeNow = DateTime.Now;
            string strRevTime = "ms";

            while (FormMain.pMain.bIsLicense == true)
            {
                try
                {
                    var strReceivedDataFromWeb = await _BitgetFuturesSymbolTickerClient.GetFuturesAllTickersAsync();

                    //받은 Text를 Json으로 Parsing 하기
                    FuturesTickerResponse response = JsonSerializer.Deserialize<FuturesTickerResponse>(strReceivedDataFromWeb);

                    if (response.Msg == "success")
                    {
                        // A zero count marks the first successful response. Only that response
                        // builds the lists. Later responses reuse the lists and are matched by
                        // symbol name in UpdateTickerInfoData.
                        if (nAllSymbolListCnt == 0)
                        {
                            // The response data is copied into the buffer before the lists are
                            // built. CreateTickerList and UpdateTickerInfoData both read from this
                            // buffer.
                            FuturesTickerDataBuffer = _Object.ListDeepCopy(response.Data);
                            nAllSymbolListCnt = FuturesTickerDataBuffer.Count;

                            CreateTickerList();
                        }
                        else
                        {
                            FuturesTickerDataBuffer = _Object.ListDeepCopy(response.Data);
                        }
                        UpdateTickerInfoData();

                        // The flag makes sure the draw loop and the signal monitor are started
                        // only once, after the first data has filled the lists. Both are started
                        // without being awaited.
                        if (bDrawSymbolListRunning == false)
                        {
                            bDrawSymbolListRunning = true;
                            StartTaskDrawSymbolList();

                            FormSignalList.pMain.StartTaskSignalMonitor();
                        }

                        dtRecvTimeNow = DateTime.Now;
                        // This measures the time between successful responses. It includes the 100
                        // ms delay and the request time, e.g. 100 ms plus a 45 ms request shows
                        // about "145.00ms".
                        strRevTime = (dtRecvTimeNow - dtRecvTimeOld).TotalMilliseconds.ToString("0.00") + "ms";
                        lbTactTime.Text = strRevTime;

                        dtRecvTimeOld = dtRecvTimeNow;

                        // The candle tasks on the chart form and on the five mini charts are also
                        // started only once. They start after ticker data exists.
                        if (FormChartMain.pMain.bTaskReciveCandleDataRunning == false)
                        {
                            FormChartMain.pMain.bTaskReciveCandleDataRunning = true;
                            FormChartMain.pMain.StartTaskReciveCandleData();

                            FormTrading.pMain.cFormMiniChart[0].StartTaskReciveCandleData();
                            FormTrading.pMain.cFormMiniChart[1].StartTaskReciveCandleData();
                            FormTrading.pMain.cFormMiniChart[2].StartTaskReciveCandleData();
                            FormTrading.pMain.cFormMiniChart[3].StartTaskReciveCandleData();
                            FormTrading.pMain.cFormMiniChart[4].StartTaskReciveCandleData();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // 예외 처리
                    Console.WriteLine("Error in TaskSymbolListAllTicker: " + ex.Message);
                }

                // This pause sets the polling period. It also runs after an exception, so failing
                // requests are retried every 100 ms.
                await Task.Delay(100);  // 10 fps

            }
        }

        /*
         * 함수 이름: CreateTickerList
         * 설명: 수집한 티커 데이터를 기반으로 심볼 리스트와 각종 정보 배열을 초기화합니다.
         *       FuturesTickerDataBuffer에서 심볼명을 설정하고, 최고가, 최저가, 시가, 종가, 변동률,
         *       거래대금 등은 초기값 0으로 설정합니다. Upbit 리스트에 포함된 심볼은 "(U)" 접미사를 추가합니다.
         * 인자 정보: 없음
         * 반환값: void
         * 사용하는 주요 함수:
         * - _Object.ListDeepCopy(): 심볼 데이터 깊은 복사
         * - LastIndexOf(): 심볼명에서 "USDT" 제거용
         * 호출되는 주요 함수: 없음
         * 주의사항:
         * - 기존 리스트를 모두 Clear하고 새로 초기화합니다
         * - 각 배열의 크기는 심볼 개수와 일치합니다
         * - Upbit 리스트에 있는 경우 "(U)"를 추가하여 구분합니다
         * - nPageIndexStart/End는 20개씩 표시 가능하게 계산됩니다
         */
        public void CreateTickerList()
        {
            // Rebuilds every per-symbol list from the buffered response, so index n of each
            // TickerInfo and SortingTickerInfo list refers to the same symbol. It runs only on the
            // first successful ticker response.
            List<FuturesTickerData> retDataList = _Object.ListDeepCopy(FuturesTickerDataBuffer);

            int nCnt = retDataList.Count;

            TickerInfoSymbolNameOriginal.Clear();
            TickerInfoSymbolNameDisplay.Clear();

            TickerInfoHigh.Clear();
            TickerInfoLow.Clear();
            TickerInfoOpen.Clear();
            TickerInfoClose.Clear();
            TickerInfoCloseString.Clear();
            TickerInfoPersent.Clear();
            TickerInfoForYesterday.Clear();
            TickerInfoQuoteVolume.Clear();

            TickerInfoIsUp.Clear();

            TickerInfoChangeFlag.Clear();

            SortingTickerInfoSymbolNameOriginal.Clear();
            SortingTickerInfoSymbolNameDisplay.Clear();

            SortingTickerInfoHigh.Clear();
            SortingTickerInfoLow.Clear();
            SortingTickerInfoOpen.Clear();
            SortingTickerInfoClose.Clear();
            SortingTickerInfoCloseString.Clear();
            SortingTickerInfoPersent.Clear();
            SortingTickerInfoForYesterday.Clear();
            SortingTickerInfoQuoteVolume.Clear();

            SortingTickerInfoIsUp.Clear();

            SortingTickerInfoChangeFlag.Clear();

            string strSymbolName = "";
            int nEndPos = 0;

            for (int n = 0; n < nCnt; n++)
            {
                TickerInfoSymbolNameOriginal.Add(retDataList[n].symbol);
                SortingTickerInfoSymbolNameOriginal.Add(retDataList[n].symbol);
                // USDT가 있으면 잘라서 사용자한테 보여준다.
                strSymbolName = retDataList[n].symbol;
                // Only a trailing "USDT" after at least one character is removed, e.g. "BTCUSDT"
                // becomes "BTC". A name that starts with "USDT" stays unchanged because its index
                // is 0.
                nEndPos = strSymbolName.LastIndexOf("USDT");
                if (nEndPos > 0)
                {
                    strSymbolName = strSymbolName.Remove(nEndPos);
                }
                // 만약 업비트한테 상장되어 있으면 이름 뒤에 (U) 을 붙여준다..
                if (nUpbitListCnt > 0)
                {
                    // The Upbit list holds bare names such as "BTC". The match is made against the
                    // stripped name, so "BTCUSDT" is shown as "BTC(U)". This requires the Upbit
                    // list to be filled before this method runs.
                    for (int i = 0; i < nUpbitListCnt; i++)
                    {
                        if (ListUpbitSymbol[i] == strSymbolName)
                        {
                            strSymbolName = strSymbolName + "(U)";
                            break;
                        }
                    }
                }

                TickerInfoSymbolNameDisplay.Add(strSymbolName);

                SortingTickerInfoSymbolNameDisplay.Add(strSymbolName);

                TickerInfoHigh.Add(0.0);
                TickerInfoLow.Add(0.0);
                TickerInfoOpen.Add(0.0);
                TickerInfoClose.Add(0.0);
                TickerInfoCloseString.Add("");
                TickerInfoPersent.Add(0.0);
                TickerInfoForYesterday.Add(0.0);
                TickerInfoQuoteVolume.Add(0.0);
                TickerInfoIsUp.Add(0);
                TickerInfoChangeFlag.Add(0);

                SortingTickerInfoHigh.Add(0.0);
                SortingTickerInfoLow.Add(0.0);
                SortingTickerInfoOpen.Add(0.0);
                SortingTickerInfoClose.Add(0.0);
                SortingTickerInfoCloseString.Add("");
                SortingTickerInfoPersent.Add(0.0);
                SortingTickerInfoForYesterday.Add(0.0);
                SortingTickerInfoQuoteVolume.Add(0.0);
                SortingTickerInfoIsUp.Add(0);
                SortingTickerInfoChangeFlag.Add(0);

            }
            // The last valid start index leaves a full page of 20 rows, e.g. 137 symbols give 117.
            // Lists with fewer than 20 symbols clamp to 0.
            nPageIndexStart = 0;
            // The value 20 must match the 20 label rows per list registered in InitUiList.
            nPageIndexEnd = nCnt - 20;
            if (nPageIndexEnd < 0) nPageIndexEnd = 0;

            // These take the last five entries in response order and pass them to the newly-listed
            // form. This reads indexes nCnt-5 through nCnt-1.
            FormNewlyList.pMain.strNewList[0] = retDataList[nCnt - 5].symbol;
            FormNewlyList.pMain.strNewList[1] = retDataList[nCnt - 4].symbol;
            FormNewlyList.pMain.strNewList[2] = retDataList[nCnt - 3].symbol;
            FormNewlyList.pMain.strNewList[3] = retDataList[nCnt - 2].symbol;
            FormNewlyList.pMain.strNewList[4] = retDataList[nCnt - 1].symbol;

        }

        /*
         * 함수 이름: UpdateTickerInfoData
         * 설명: 최신 티커 데이터를 기반으로 모든 심볼의 가격, 변동률, 거래량 정보를 업데이트합니다.
         *       FuturesTickerDataBuffer에서 고가, 저가, 시가, 종가, 변동률, 거래대금을 파싱하고
         *       상승/하락 여부를 판단하여 TickerInfo 배열에 저장합니다.
         *       또한 수신 횟수를 카운트하여 UI 상태 표시(*, **, *** ... 10회마다 리셋)를 표시합니다.
         * 인자 정보: 없음
         * 반환값: void
         * 사용하는 주요 함수:
         * - double.TryParse(): 문자열을 double로 파싱
         * 호출되는 주요 함수: 없음 (TaskSymbolListAllTicker에서 호출됨)
         * 주의사항:
         * - nRecvLoopCnt는 0~10 범위로 순환합니다
         * - 파싱 실패 시 해당 심볼의 데이터는 업데이트되지 않습니다
         */
        public void UpdateTickerInfoData()
        {
            List<FuturesTickerData> retDataList = _Object.ListDeepCopy(FuturesTickerDataBuffer);

            int nCnt = retDataList.Count;

            double fHigh = 0.0;
            double fLow = 0.0;
            double fOpen = 0.0;
            double fClose = 0.0;
            double fPersent = 0.0;
            double fForYesterday = 0.0;
            double fQuoteVolume = 0.0;
            int nIsUp = 0;
            int nChangeFlag = 0;

            for (int n = 0; n < nCnt; n++)
            {
                // This is the fast path. It applies when the response keeps the same order as when
                // the list was built. Row n is then updated in place.
                if (n < TickerInfoSymbolNameOriginal.Count && TickerInfoSymbolNameOriginal[n] == retDataList[n].symbol)
                {
                    // Any field that fails to parse skips the whole symbol for this round. All of
                    // its stored values then stay as they were, so no row is ever half updated.
                    if (double.TryParse(retDataList[n].high24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fHigh) == false) continue;
                    if (double.TryParse(retDataList[n].low24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fLow) == false) continue;
                    if (double.TryParse(retDataList[n].open24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fOpen) == false) continue;
                    if (double.TryParse(retDataList[n].lastPr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fClose) == false) continue;
                    if (double.TryParse(retDataList[n].change24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPersent) == false) continue;
                    // The exchange sends the daily change as a ratio. Multiplying by 100 gives a
                    // percent, e.g. 0.0123 becomes 1.23.
                    fPersent *= 100.0;
                    fForYesterday = fClose - fOpen;
                    if (double.TryParse(retDataList[n].usdtVolume, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fQuoteVolume) == false) continue;

                    if (fClose > fOpen)
                    {
                        nIsUp = 1;
                    }
                    else if (fClose < fOpen)
                    {
                        nIsUp = -1;
                    }
                    else
                    {
                        nIsUp = 0; // 변동 없음
                    }

                    // The flag compares against the previous price, not the open. A rise sets +30
                    // and a fall sets -30. An unchanged price keeps the old flag, so the last
                    // direction persists. On the first update the stored close is 0.0, so any
                    // positive price sets +30.
                    if (TickerInfoClose[n] < fClose)
                    {
                        nChangeFlag = 30;
                    }
                    else if (TickerInfoClose[n] > fClose)
                    {
                        nChangeFlag = -30;
                    }
                    else
                    {
                        nChangeFlag = TickerInfoChangeFlag[n];
                    }

                    TickerInfoHigh[n] = fHigh;
                    TickerInfoLow[n] = fLow;
                    TickerInfoOpen[n] = fOpen;
                    TickerInfoClose[n] = fClose;
                    TickerInfoCloseString[n] = retDataList[n].lastPr;
                    TickerInfoPersent[n] = fPersent;
                    TickerInfoForYesterday[n] = fForYesterday;
                    TickerInfoQuoteVolume[n] = fQuoteVolume;
                    TickerInfoIsUp[n] = nIsUp;
                    TickerInfoChangeFlag[n] = nChangeFlag;
                }
                else
                {
                    // This fallback runs when the order has shifted. It finds the stored row by
                    // symbol name and writes the values there, so rows stay keyed to the original
                    // list. A symbol missing from the stored list is skipped.
                    for (int zz = 0; zz < TickerInfoSymbolNameOriginal.Count; zz++)
                    {
                        if (TickerInfoSymbolNameOriginal[zz] == retDataList[n].symbol)
                        {
                            if (double.TryParse(retDataList[n].high24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fHigh) == false) break;
                            if (double.TryParse(retDataList[n].low24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fLow) == false) break;
                            if (double.TryParse(retDataList[n].open24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fOpen) == false) break;
                            if (double.TryParse(retDataList[n].lastPr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fClose) == false) break;
                            if (double.TryParse(retDataList[n].change24h, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPersent) == false) break;
                            // This repeats the percent conversion from the fast path and must stay
                            // the same as it.
                            fPersent *= 100.0;
                            fForYesterday = fClose - fOpen;
                            if (double.TryParse(retDataList[n].usdtVolume, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fQuoteVolume) == false) break;

                            if (fClose > fOpen)
                            {
                                nIsUp = 1;
                            }
                            else if (fClose < fOpen)
                            {
                                nIsUp = -1;
                            }
                            else
                            {
                                nIsUp = 0; // 변동 없음
                            }
                            // This uses the same flag rule as the fast path, applied to the
                            // matched row zz.
                            if (TickerInfoClose[zz] < fClose)
                            {
                                nChangeFlag = 30;
                            }
                            else if (TickerInfoClose[zz] > fClose)
                            {
                                nChangeFlag = -30;
                            }
                            else
                            {
                                nChangeFlag = TickerInfoChangeFlag[zz];
                            }

                            TickerInfoHigh[zz] = fHigh;
                            TickerInfoLow[zz] = fLow;
                            TickerInfoOpen[zz] = fOpen;
                            TickerInfoClose[zz] = fClose;
                            TickerInfoCloseString[zz] = retDataList[n].lastPr;
                            TickerInfoPersent[zz] = fPersent;
                            TickerInfoForYesterday[zz] = fForYesterday;
                            TickerInfoQuoteVolume[zz] = fQuoteVolume;
                            TickerInfoIsUp[zz] = nIsUp;
                            TickerInfoChangeFlag[zz] = nChangeFlag;
                            break;
                        }
                    }
                }
            }

            // The counter cycles 1 to 10, showing one to ten stars, then resets to 0. The growing
            // stars show that responses keep arriving.
            nRecvLoopCnt++;
            switch (nRecvLoopCnt)
            {
                case 1: lbServerRecvStatus.Text = "*"; break;
                case 2: lbServerRecvStatus.Text = "**"; break;
                case 3: lbServerRecvStatus.Text = "***"; break;
                case 4: lbServerRecvStatus.Text = "****"; break;
                case 5: lbServerRecvStatus.Text = "*****"; break;
                case 6: lbServerRecvStatus.Text = "******"; break;
                case 7: lbServerRecvStatus.Text = "*******"; break;
                case 8: lbServerRecvStatus.Text = "********"; break;
                case 9: lbServerRecvStatus.Text = "*********"; break;
                case 10: lbServerRecvStatus.Text = "**********"; break;
            }
            if (nRecvLoopCnt >= 10)
            {
                nRecvLoopCnt = 0;
            }
        }

        /*
         * 함수 이름: StartTaskDrawSymbolList
         * 설명: 심볼 리스트 UI 갱신을 시작하는 비동기 작업입니다.
         *       TaskDrawSymbolList를 실행하여 20개 심볼 리스트 행을 30ms 간격으로 갱신합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - TaskDrawSymbolList(): 심볼 리스트 UI 갱신 루프 실행
         * 호출되는 주요 함수: 없음 (내부 TaskDrawSymbolList 호출)
         */
        public async Task StartTaskDrawSymbolList()
        {
            // This completes only when the draw loop stops.
            Task taskRedingPacket = TaskDrawSymbolList();
            await Task.WhenAny(taskRedingPacket);
        }

        /*
         * 함수 이름: TaskDrawSymbolList
         * 설명: 심볼 리스트 UI를 주기적으로 갱신하는 비동기 루프입니다.
         *       30ms 간격으로 20개 심볼 리스트 행의 가격, 변동률, 거래량 정보를
         *       DrawSymbolList() 메서드를 통해 업데이트합니다.
         * 인자 정보: 없음
         * 반환값: Task (비동기 작업 핸들)
         * 사용하는 주요 함수:
         * - DrawSymbolList(): 심볼 리스트 행 렌더링
         * 호출되는 주요 함수: 없음 (StartTaskDrawSymbolList에서 호출됨)
         * 주의사항:
         * - pMain.bIsLicense가 false가 될 때까지 계속 실행됩니다
         * - 30ms 간격 = 약 33fps로 UI 갱신
         * - try-catch로 예외 처리합니다
         */
        private async Task TaskDrawSymbolList()
        {
            // The loop stops when the license flag in FormMain turns false. An exception skips
            // only one frame.
            while (FormMain.pMain.bIsLicense == true)
            {
                try
                {
                    DrawSymbolList();
                }
                catch (Exception ex)
                {
                    // 예외 처리
                    Console.WriteLine("Error in TaskDrawSymbolList: " + ex.Message);
                }
                // The list is redrawn about every 30 ms, roughly 33 times a second, which is
                // faster than the 100 ms polling.
                await Task.Delay(30);

            }
        }

        // 디자이너 컨트롤
        private IContainer components;

        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label9;
        private Label label124;
        private Label label125;
        private Label label126;
        private Label label127;
        private Label label128;
        private Label label129;
        private Label lbPagePageIndex;

        private Button btnKeyWordDelete;
        private Button btnSortingPrice;
        private Button btnSortingVolume;
        private Button btnSortingPer;

        public Label lbServerRecvStatus;
        public TextBox tbKeyWord;
        public Label lbNoMatch;
        public Label lbTactTime;
        public RadioButton radUSD;
        public RadioButton radKRW;
        public RadioButton radViewAll;
        public RadioButton radViewLike;

        private Label lbListSymbolLike0;
        private Label lbListSymbolLike1;
        private Label lbListSymbolLike2;
        private Label lbListSymbolLike3;
        private Label lbListSymbolLike4;
        private Label lbListSymbolLike5;
        private Label lbListSymbolLike6;
        private Label lbListSymbolLike7;
        private Label lbListSymbolLike8;
        private Label lbListSymbolLike9;
        private Label lbListSymbolLike10;
        private Label lbListSymbolLike11;
        private Label lbListSymbolLike12;
        private Label lbListSymbolLike13;
        private Label lbListSymbolLike14;
        private Label lbListSymbolLike15;
        private Label lbListSymbolLike16;
        private Label lbListSymbolLike17;
        private Label lbListSymbolLike18;
        private Label lbListSymbolLike19;

        private Label lbListSymbolName0;
        private Label lbListSymbolName1;
        private Label lbListSymbolName2;
        private Label lbListSymbolName3;
        private Label lbListSymbolName4;
        private Label lbListSymbolName5;
        private Label lbListSymbolName6;
        private Label lbListSymbolName7;
        private Label lbListSymbolName8;
        private Label lbListSymbolName9;
        private Label lbListSymbolName10;
        private Label lbListSymbolName11;
        private Label lbListSymbolName12;
        private Label lbListSymbolName13;
        private Label lbListSymbolName14;
        private Label lbListSymbolName15;
        private Label lbListSymbolName16;
        private Label lbListSymbolName17;
        private Label lbListSymbolName18;
        private Label lbListSymbolName19;

        private Label lbListPrice0;
        private Label lbListPrice1;
        private Label lbListPrice2;
        private Label lbListPrice3;
        private Label lbListPrice4;
        private Label lbListPrice5;
        private Label lbListPrice6;
        private Label lbListPrice7;
        private Label lbListPrice8;
        private Label lbListPrice9;
        private Label lbListPrice10;
        private Label lbListPrice11;
        private Label lbListPrice12;
        private Label lbListPrice13;
        private Label lbListPrice14;
        private Label lbListPrice15;
        private Label lbListPrice16;
        private Label lbListPrice17;
        private Label lbListPrice18;
        private Label lbListPrice19;

        private Label lbListPer0;
        private Label lbListPer1;
        private Label lbListPer2;
        private Label lbListPer3;
        private Label lbListPer4;
        private Label lbListPer5;
        private Label lbListPer6;
        private Label lbListPer7;
        private Label lbListPer8;
        private Label lbListPer9;
        private Label lbListPer10;
        private Label lbListPer11;
        private Label lbListPer12;
        private Label lbListPer13;
        private Label lbListPer14;
        private Label lbListPer15;
        private Label lbListPer16;
        private Label lbListPer17;
        private Label lbListPer18;
        private Label lbListPer19;

        private Label lbListForYesterday0;
        private Label lbListForYesterday1;
        private Label lbListForYesterday2;
        private Label lbListForYesterday3;
        private Label lbListForYesterday4;
        private Label lbListForYesterday5;
        private Label lbListForYesterday6;
        private Label lbListForYesterday7;
        private Label lbListForYesterday8;
        private Label lbListForYesterday9;
        private Label lbListForYesterday10;
        private Label lbListForYesterday11;
        private Label lbListForYesterday12;
        private Label lbListForYesterday13;
        private Label lbListForYesterday14;
        private Label lbListForYesterday15;
        private Label lbListForYesterday16;
        private Label lbListForYesterday17;
        private Label lbListForYesterday18;
        private Label lbListForYesterday19;

        private Label lbListVolume0;
        private Label lbListVolume1;
        private Label lbListVolume2;
        private Label lbListVolume3;
        private Label lbListVolume4;
        private Label lbListVolume5;
        private Label lbListVolume6;
        private Label lbListVolume7;
        private Label lbListVolume8;
        private Label lbListVolume9;
        private Label lbListVolume10;
        private Label lbListVolume11;
        private Label lbListVolume12;
        private Label lbListVolume13;
        private Label lbListVolume14;
        private Label lbListVolume15;
        private Label lbListVolume16;
        private Label lbListVolume17;
        private Label lbListVolume18;
        private Label lbListVolume19;

        private Label lbListChangFlag0;
        private Label lbListChangFlag1;
        private Label lbListChangFlag2;
        private Label lbListChangFlag3;
        private Label lbListChangFlag4;
        private Label lbListChangFlag5;
        private Label lbListChangFlag6;
        private Label lbListChangFlag7;
        private Label lbListChangFlag8;
        private Label lbListChangFlag9;
        private Label lbListChangFlag10;
        private Label lbListChangFlag11;
        private Label lbListChangFlag12;
        private Label lbListChangFlag13;
        private Label lbListChangFlag14;
        private Label lbListChangFlag15;
        private Label lbListChangFlag16;
        private Label lbListChangFlag17;
        private Label lbListChangFlag18;
        private Label lbListChangFlag19;

    }
}
